/*
 * Maps AssetModel to the Assets table, keyed by Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Reflection.Emit;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.Assets.Configurations;

/// <summary>
/// Configuration for the Asset entity.
/// </summary>
public class AssetConfiguration : IEntityTypeConfiguration<AssetModel>
{
    public void Configure(EntityTypeBuilder<AssetModel> builder)
    {
        // Table name
        builder.ToTable("Assets");

        // Primary key
        builder.HasKey(a => a.Id);

        // Properties
        builder.Property(a => a.Title).IsRequired().HasMaxLength(200);
        // AssetURL may be stored as null in the column even though the property type is a
        // non-nullable string.
        builder.Property(a => a.AssetURL).IsRequired(false);
        builder.Property(a => a.Description).HasMaxLength(1000);
        // Price is stored as decimal(18,2): up to 16 digits before the point and two after it.
        builder.Property(a => a.Price).HasColumnType("decimal(18,2)");
    }
}
