using Microsoft.EntityFrameworkCore;
using MelroTra.Models.Academy.Programme;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Assets;

namespace MelroTra.Models.Academy.ProgrammeAssets.Configurations;

/// <summary>
/// Join table between programmes and assets; deleting either side removes its join rows, so no pair
/// outlives its programme or asset.
/// </summary>
public class ProgrammeAssetsConfiguration : IEntityTypeConfiguration<ProgrammeAssetsModel>
{
    /// <summary>
    /// The composite key on both ids means a given asset can be attached to a programme only once.
    /// </summary>
    public void Configure(EntityTypeBuilder<ProgrammeAssetsModel> builder)
    {
        builder.ToTable("ProgrammeAssets");

        // Composite Primary Key
        builder.HasKey(pa => new { pa.ProgrammeId, pa.AssetId });

        //one to many between programme and ProgrammeAssets on cascade
        builder.HasOne(pa => pa.Programme)
                .WithMany(p => p.ProgrammeAssets)
                .HasForeignKey(pa => pa.ProgrammeId)
                .OnDelete(DeleteBehavior.Cascade);

        //one to many between asset and ProgrammeAssets on cascade
        builder.HasOne(pa => pa.Asset)
                .WithMany(a => a.ProgrammeAssets)
                .HasForeignKey(pa => pa.AssetId)
                .OnDelete(DeleteBehavior.Cascade);
    }
}
