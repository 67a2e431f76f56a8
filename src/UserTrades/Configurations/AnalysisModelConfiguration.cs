/*
 * Maps the analysis entity to the Analyses table with Id as its key. It marks the creator,
 * creation date, user name, instrument, title and metadata URL as required, and links each
 * analysis to its status updates and orders.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.UserTrades.Configurations;

public class AnalysisModelConfiguration : IEntityTypeConfiguration<AnalysisModel>
{
    public void Configure(EntityTypeBuilder<AnalysisModel> builder)
    {
        builder.ToTable("Analyses");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.CreatorId)
            .IsRequired();

        builder.Property(x => x.CreateDate)
            .IsRequired();

        // A row inserted without a last-update value gets 0 from the database default.
        builder.Property(x => x.LastUpdatedDate)
            .HasDefaultValue(0);
        
        builder.Property(x => x.Username)
            .IsRequired();

        builder.Property(x => x.Instrument)
            .IsRequired();
        
        builder.Property(x => x.Title)
            .IsRequired();
        
        builder.Property(x => x.MetadataUrl)
            .IsRequired();

        builder.HasMany(x => x.AnalysisStatusUpdates)
            .WithOne(x => x.Analysis)
            .HasForeignKey(x => x.AnalysisId)
            .OnDelete(DeleteBehavior.Cascade);

        // Both relations cascade, so deleting an analysis removes its status updates and orders.
        // Because trade orders also cascade to their own status updates, those updates are removed
        // too.
        builder.HasMany(x => x.Orders)
            .WithOne(x => x.Analysis)
            .HasForeignKey(x => x.AnalysisId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
