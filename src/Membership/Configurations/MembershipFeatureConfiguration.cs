/*
 * Configures the MembershipFeatures join table between memberships and features. Each row has a
 * required Level, and deleting either parent deletes the row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.Membership.Configurations;

public class MembershipFeatureConfiguration : IEntityTypeConfiguration<MembershipFeatureModel>
{
    public void Configure(EntityTypeBuilder<MembershipFeatureModel> builder)
    {
        builder.ToTable("MembershipFeatures");

        // Composite Primary Key
        builder.HasKey(mf => new { mf.MembershipId, mf.FeatureId });

        builder.Property(mf => mf.Level)
            .IsRequired();

        builder
            .HasOne(mf => mf.Membership)
            .WithMany(m => m.MembershipFeatures)
            .HasForeignKey(mf => mf.MembershipId)
            .OnDelete(DeleteBehavior.Cascade);

        builder
            .HasOne(mf => mf.Feature)
            .WithMany(f => f.MembershipFeatures)
            .HasForeignKey(mf => mf.FeatureId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
