/*
 * Configures the LectionResources join table, which links lections to resources and is keyed by
 * the pair of their ids.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Resources;

namespace MelroTra.Models.Academy.Lection.Configurations;

/// <summary>
/// Configuration for the LectionResourceModel entity.
/// </summary>
public class LectionResourceConfiguration : IEntityTypeConfiguration<LectionResourceModel>
{
    /// <summary>
    /// The composite key allows each resource at most once per lection, so a second link with the
    /// same pair violates the key.
    /// </summary>
    public void Configure(EntityTypeBuilder<LectionResourceModel> builder)
    {
        // Table name
        builder.ToTable("LectionResources");

        // Composite primary key
        builder.HasKey(lr => new { lr.LectionId, lr.ResourceId });

        // Relationships with Cascade deletion
        builder
            .HasOne(lr => lr.Lection)
            .WithMany(l => l.LectionResources)
            .HasForeignKey(lr => lr.LectionId)
            .OnDelete(DeleteBehavior.Cascade);

        // Deleting either the lection or the resource removes the link row.
        builder
            .HasOne(lr => lr.Resource)
            .WithMany(r => r.LectionResources)
            .HasForeignKey(lr => lr.ResourceId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
