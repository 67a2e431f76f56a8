/*
 * Maps MembershipModel to the Memberships table. Teaser is optional, and Description is required
 * up to 2000 characters. Every price, credit and cashback value is a required decimal with
 * precision 18,2. Deleting a membership deletes its MembershipFeatures rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.Membership.Configurations;

public class MembershipConfiguration : IEntityTypeConfiguration<MembershipModel>
{
    public void Configure(EntityTypeBuilder<MembershipModel> builder)
    {
        builder.ToTable("Memberships");

        builder.HasKey(m => m.Id);

        // IsRequired(false) lets the column hold null, so a membership can be saved without a
        // teaser.
        builder.Property(m => m.Teaser)
            .IsRequired(false)
            .HasMaxLength(255);

        builder.Property(m => m.Description)
            .IsRequired()
            .HasMaxLength(2000);

        // Precision 18,2 allows sixteen digits before the point and two after, so 12.50 fits while
        // the largest value is 9999999999999999.99.
        builder.Property(m => m.MonthlyPrice)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.BottomMonthlyPrice)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.CreditsPerMonth)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.CreditPrice)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.LectionCashbackStep)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.LectionBottomCashbackStep)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.SkillCashbackStep)
            .IsRequired()
            .HasPrecision(18, 2);

        builder.Property(m => m.SkillBottomCashbackStep)
            .IsRequired()
            .HasPrecision(18, 2);

        // The same relationship is declared again from the join side in
        // MembershipFeatureConfiguration, so the key and the cascade rule must stay the same in
        // both places.
        builder.HasMany(m => m.MembershipFeatures)
                .WithOne(mf => mf.Membership)
                .HasForeignKey(mf => mf.MembershipId)
                .OnDelete(DeleteBehavior.Cascade); // Add on cascade
    }
}
