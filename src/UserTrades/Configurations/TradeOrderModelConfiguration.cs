/*
 * Maps the trade order entity to the TradesOrders table, keyed by Id, with OrderId as a second
 * unique key. It fixes the decimal precision of volume and prices, and deletes an order's status
 * updates along with the order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.UserTrades.Configurations;

public class TradeOrderModelConfiguration : IEntityTypeConfiguration<TradeOrderModel>
{
    public void Configure(EntityTypeBuilder<TradeOrderModel> builder)
    {
        builder.ToTable("TradesOrders");

        builder.HasKey(x => x.Id);
        
        // OrderId must be unique. As an EF Core alternate key, its value cannot be changed once
        // the row is saved.
        builder.HasAlternateKey(x => x.OrderId);

        builder.Property(x => x.OrderId)
            .IsRequired();

        builder.Property(x => x.Label)
            .IsRequired();

        builder.Property(x => x.OrderType)
            .IsRequired();

        // decimal(18,6) leaves 12 digits before the point and six after, so a volume of 0.123456
        // fits exactly.
        builder.Property(x => x.Volume)
            .HasColumnType("decimal(18,6)")
            .IsRequired();
        
        // The price columns keep five decimals and up to 13 integer digits, for example 1.23456.
        builder.Property(x => x.EntryPrice)
            .HasColumnType("decimal(18,5)")
            .IsRequired();

        builder.Property(x => x.StopLoss)
            .HasColumnType("decimal(18,5)")
            .IsRequired();
        
        builder.Property(x => x.TakeProfit)
            .HasColumnType("decimal(18,5)")
            .IsRequired();
        
        builder.Property(x => x.ClosePrice)
            .HasColumnType("decimal(18,5)")
            .IsRequired();

        builder.Property(x => x.MetadataUrl)
            .IsRequired();

        builder.Property(x => x.CreateTimestamp)
            .IsRequired();

        // A row inserted without an update time gets 0 from the database default.
        builder.Property(x => x.LastUpdateTimestamp)
            .HasDefaultValue(0);

        builder.HasMany(x => x.TradeOrderStatusUpdates)
            .WithOne(x => x.TradeOrder)
            .HasForeignKey(x => x.TradeOrderId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
