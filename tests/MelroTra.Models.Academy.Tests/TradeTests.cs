/*
 * Checks the trade mappings between input, stored and view models for analyses and orders. Inputs
 * mapped to stored models get a creation time in Unix milliseconds, bracketed by clock reads just
 * before and after Map. They also start with empty status and order lists rather than null. Stored
 * models mapped to views carry their status updates over as Statuses in the same order, and leave
 * metadata null when none is set.
 */
using MelroTra.Models.Academy.UserTrades;
using MelroTra.Models.Academy.UserTrades.DTO.View;
using MelroTra.Models.Academy.UserTrades.Inputs;
using MelroTra.Models.Academy.UserTrades.Views;

namespace MelroTra.Models.Academy.Tests;

public class TradeTests
{
    [Fact]
    public void AnalysisInputMapsToAnalysisStampedWithUnixMilliseconds()
    {
        var input = new AnalysisInputModel
        {
            Instrument = "EURUSD", Title = "Breakout",
            AnalysisMetadata = new AnalysisMetadataViewModel { AnalysisDescription = "Above resistance" }
        };

        // Reading the clock on both sides of Map lets the test check a time it cannot predict;
        // InRange accepts either bound.
        var before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        var analysis = Mapping.Mapper.Map<AnalysisModel>(input);
        var after = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        Assert.Equal(("EURUSD", "Breakout"), (analysis.Instrument, analysis.Title));
        Assert.InRange(analysis.CreateDate, before, after);
        // The input has AnalysisMetadata, yet the mapped MetadataUrl is expected to be null.
        Assert.Null(analysis.MetadataUrl);
        Assert.Empty(analysis.AnalysisStatusUpdates);
        Assert.Empty(analysis.Orders);
    }

    [Fact]
    public void StoredAnalysisMapsToViewWithStatusesAndOrders()
    {
        var analysis = new AnalysisModel
        {
            Id = "an1", Username = "trader", Instrument = "GBPUSD", Title = "Range", CreateDate = 5,
            AnalysisStatusUpdates = [new AnalysisStatusUpdateModel { Status = "PUBLISHED", Timestamp = 10 }],
            Orders =
            [
                new TradeOrderModel
                {
                    Id = "o1", OrderId = 42, Label = "L1", OrderType = "BUY", Volume = 0.5m, EntryPrice = 1.25m,
                    StopLoss = 1.2m, TakeProfit = 1.3m, ClosePrice = 1.28m, CreateTimestamp = 11, LastUpdateTimestamp = 12,
                    TradeOrderStatusUpdates = [new TradeOrderStatusUpdateModel { Status = "FILLED", Timestamp = 11 }]
                }
            ]
        };

        // The view is expected to nest the mapped orders, each with its own statuses, beside the
        // analysis fields.
        var view = Mapping.Mapper.Map<AnalysisViewModel>(analysis);

        Assert.Equal(("an1", "trader", "GBPUSD", "Range", 5L), (view.Id, view.Username, view.Instrument, view.Title, view.CreateDate));
        var status = Assert.Single(view.Statuses);
        Assert.Equal(("PUBLISHED", 10L), (status.Status, status.Timestamp));
        var order = Assert.Single(view.Orders);
        Assert.Equal((42L, "L1", "BUY", 0.5m, 1.25m, 1.2m, 1.3m, 1.28m, 11L, 12L),
            (order.OrderId, order.Label, order.OrderType, order.Volume, order.EntryPrice, order.StopLoss,
                order.TakeProfit, order.ClosePrice, order.CreateTimestamp, order.LastUpdateTimestamp));
        Assert.Equal("o1", order.Id);
        // Statuses are compared as Status:Timestamp strings, so one assertion checks both values
        // and order.
        Assert.Equal(["FILLED:11"], order.Statuses.Select(s => $"{s.Status}:{s.Timestamp}"));
        Assert.Null(view.AnalysisMetadata);
    }

    [Fact]
    public void TradeOrderInputMapsToOrderStampedWithUnixMilliseconds()
    {
        var input = new TradeOrderInputModel
        {
            OrderId = 7, Label = "Scalp", OrderType = "SELL", Volume = 1.5m, EntryPrice = 2m, StopLoss = 2.1m,
            TakeProfit = 1.9m, ClosePrice = 1.95m, OrderStatus = "OPENED"
        };

        var before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // The input's OrderStatus of OPENED does not become a status update: the list is expected
        // empty, and Id and AnalysisId stay null.
        var order = Mapping.Mapper.Map<TradeOrderModel>(input);
        var after = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        Assert.Equal((7L, "Scalp", "SELL", 1.5m, 2m, 2.1m, 1.9m, 1.95m),
            (order.OrderId, order.Label, order.OrderType, order.Volume, order.EntryPrice, order.StopLoss,
                order.TakeProfit, order.ClosePrice));
        Assert.InRange(order.CreateTimestamp, before, after);
        Assert.Null(order.Id);
        Assert.Null(order.AnalysisId);
        Assert.Empty(order.TradeOrderStatusUpdates);
    }

    [Fact]
    public void StoredOrderMapsToViewWithStatuses()
    {
        var order = new TradeOrderModel
        {
            Id = "o2", OrderId = 9, Label = "Swing", CreateTimestamp = 100,
            TradeOrderStatusUpdates =
            [
                new TradeOrderStatusUpdateModel { Status = "CREATED", Timestamp = 100 },
                new TradeOrderStatusUpdateModel { Status = "FILLED", Timestamp = 200 }
            ]
        };

        var view = Mapping.Mapper.Map<TradeOrderViewModel>(order);

        Assert.Equal(("o2", 9L, "Swing", 100L), (view.Id, view.OrderId, view.Label, view.CreateTimestamp));
        // Two updates show that the view keeps the stored order, CREATED before FILLED.
        Assert.Equal(["CREATED:100", "FILLED:200"], view.Statuses.Select(s => $"{s.Status}:{s.Timestamp}"));
        // No metadata is set on the order, so TradeOrderMetadata maps to null.
        Assert.Null(view.TradeOrderMetadata);
    }
}
