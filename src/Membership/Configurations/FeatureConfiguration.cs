/*
 * Maps FeatureModel to the Features table keyed on Id, with Title required up to 255 characters
 * and Description required up to 2000.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.Membership.Configurations;

public class FeatureConfiguration : IEntityTypeConfiguration<FeatureModel>
{
    public void Configure(EntityTypeBuilder<FeatureModel> builder)
    {
        builder.ToTable("Features");

        builder.HasKey(f => f.Id);

        builder.Property(f => f.Title)
            .IsRequired()
            .HasMaxLength(255);

        builder.Property(f => f.Description)
            .IsRequired()
            .HasMaxLength(2000);
    }
}
