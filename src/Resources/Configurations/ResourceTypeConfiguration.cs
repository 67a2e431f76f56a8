using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.Resources.Configurations;
/// <summary>
/// Resource types use ids supplied by the caller rather than generated ones, so inserting a type
/// needs an explicit Id.
/// </summary>
public class ResourceTypeConfiguration : IEntityTypeConfiguration<ResourceTypeModel>
{
    public void Configure(EntityTypeBuilder<ResourceTypeModel> builder)
    {
        builder.ToTable("ResourceTypes");

        // Key
        builder.HasKey(rt => rt.Id);

        // Index
        builder.HasIndex(rt => rt.Id).IsUnique();

        // Primary Key
        builder.Property(rt => rt.Id)
            .ValueGeneratedNever();

        // Title - Required and has max length
        builder.Property(rt => rt.Title)
            .IsRequired()
            .HasMaxLength(200);

        // Description - Required and has max length
        builder.Property(rt => rt.Description)
            .IsRequired()
            .HasMaxLength(1000);

        // CreationDate - Required
        builder.Property(rt => rt.CreateDate)
            .IsRequired();

        // CreatorId - Required
        builder.Property(rt => rt.CreatorId)
            .IsRequired();

        // Relationship with Resources - not needed here since defined in ResourceConfiguration
    }
}
