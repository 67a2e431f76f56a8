/*
 * Registers AutoMapper maps that turn analysis and trade-order input models into stored models,
 * and stored models into view models whose status histories become status view entries. Input maps
 * stamp creation times from the current UTC clock in Unix milliseconds, and these maps leave ids,
 * parent links, metadata URLs and child collections unset. View maps also run in reverse, but the
 * reverse direction skips child collections and links, so mapping a view back never rebuilds
 * status updates or orders.
 */
using AutoMapper;
using MelroTra.Models.Academy.UserTrades.Inputs;
using MelroTra.Models.Academy.UserTrades.Views;

namespace MelroTra.Models.Academy.UserTrades.Profiles;

public class UserTradesMapProfile : Profile
{
    /// <summary>
    /// All maps are declared in the constructor because AutoMapper reads a profile's maps when a
    /// configuration is built from it.
    /// </summary>
    public UserTradesMapProfile()
    {
        // Plain one-to-one copy of status and timestamp. The collection maps below build their
        // status view entries inline instead of going through this map.
        CreateMap<AnalysisStatusUpdateModel, DTO.View.StatusViewModel>()
            .ForMember(dest => dest.Status, opt => opt
                .MapFrom(src => src.Status))
            .ForMember(dest => dest.Timestamp, opt => opt
                .MapFrom(src => src.Timestamp));

        // CreateDate comes from the clock at mapping time, not from the input: a call one second
        // after the Unix epoch would store 1000. Status history, orders and metadata URL start
        // unset.
        CreateMap<AnalysisInputModel, AnalysisModel>()
            .ForMember(dest => dest.CreateDate, opt => opt
                .MapFrom(src => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()))
            .ForMember(dest => dest.AnalysisStatusUpdates, opt => opt
                .Ignore())
            .ForMember(dest => dest.Orders, opt => opt
                .Ignore())
            .ForMember(dest => dest.MetadataUrl, opt => opt
                .Ignore());

        // Orders are built inline with an object initializer rather than through the
        // TradeOrderModel map below, so each order's TradeOrderMetadata stays unset here; each
        // order's status list is materialized with ToList. ReverseMap then keeps a view's statuses
        // and orders from being copied onto the stored model.
        CreateMap<AnalysisModel, AnalysisViewModel>()
            .ForMember(dest => dest.Statuses, opt => opt
                .MapFrom(src => src.AnalysisStatusUpdates
                    .Select(
                        x =>
                            new DTO.View.StatusViewModel
                            {
                                Status = x.Status,
                                Timestamp = x.Timestamp
                            })))
            .ForMember(dest => dest.Orders, opt => opt
                .MapFrom(src => src.Orders
                    .Select(
                        x =>
                            new TradeOrderViewModel
                            {
                                Id = x.Id,
                                OrderId = x.OrderId,
                                Label = x.Label,
                                OrderType = x.OrderType,
                                Volume = x.Volume,
                                EntryPrice = x.EntryPrice,
                                StopLoss = x.StopLoss,
                                TakeProfit = x.TakeProfit,
                                ClosePrice = x.ClosePrice,
                                CreateTimestamp = x.CreateTimestamp,
                                LastUpdateTimestamp = x.LastUpdateTimestamp,
                                Statuses = x.TradeOrderStatusUpdates
                                    .Select(
                                        s =>
                                            new DTO.View.StatusViewModel
                                            {
                                                Status = s.Status,
                                                Timestamp = s.Timestamp
                                            })
                                    .ToList()
                            })))
            .ForMember(dest => dest.AnalysisMetadata, opt => opt
                .Ignore())
            .ReverseMap()
            .ForMember(dest => dest.AnalysisStatusUpdates, opt => opt
                .Ignore())
            .ForMember(dest => dest.Orders, opt => opt
                .Ignore());

        // Id, AnalysisId and Analysis are ignored, so the new order gets no identity or parent
        // from the input. CreateTimestamp is the mapping-time UTC clock in Unix milliseconds, and
        // the remaining members map by AutoMapper's name matching.
        CreateMap<TradeOrderInputModel, TradeOrderModel>()
            .ForMember(dest => dest.Id, opt => opt
                .Ignore())
            .ForMember(dest => dest.TradeOrderStatusUpdates, opt => opt
                .Ignore())
            .ForMember(dest => dest.Analysis, opt => opt
                .Ignore())
            .ForMember(dest => dest.MetadataUrl, opt => opt
                .Ignore())
            .ForMember(dest => dest.CreateTimestamp, opt => opt
                .MapFrom(src => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()))
            .ForMember(dest => dest.AnalysisId, opt => opt
                .Ignore());

        // Used when a single order is mapped to a view, with TradeOrderMetadata left unset. The
        // reverse map ignores status history, metadata URL and parent links, so those are not
        // taken from the view.
        CreateMap<TradeOrderModel, TradeOrderViewModel>()
            .ForMember(dest => dest.Statuses, opt => opt
                .MapFrom(src => src.TradeOrderStatusUpdates
                    .Select(
                        x =>
                            new DTO.View.StatusViewModel
                            {
                                Status = x.Status,
                                Timestamp = x.Timestamp
                            })))
            .ForMember(dest => dest.TradeOrderMetadata, opt => opt
                .Ignore())
            .ReverseMap()
            .ForMember(dest => dest.TradeOrderStatusUpdates, opt => opt
                .Ignore())
            .ForMember(dest => dest.MetadataUrl, opt => opt
                .Ignore())
            .ForMember(dest => dest.Analysis, opt => opt
                .Ignore())
            .ForMember(dest => dest.AnalysisId, opt => opt
                .Ignore());
    }
}
