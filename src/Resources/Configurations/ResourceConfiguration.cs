/*
 * Maps ResourceModel to the Resources table with a generated Id, required Title, Description and
 * Url, and a required foreign key to ResourceTypeModel, so a resource cannot be saved without a
 * matching resource type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.Resources.Configurations;
public class ResourceConfiguration : IEntityTypeConfiguration<ResourceModel>
{
    public void Configure(EntityTypeBuilder<ResourceModel> builder)
    {
        builder.ToTable("Resources");

        // Primary Key
        builder.HasKey(r => r.Id);
        builder.Property(r => r.Id)
            .ValueGeneratedOnAdd();

        builder.Property(r => r.Title)
            .IsRequired();

        builder.Property(r => r.Description)
            .IsRequired();

        // No maximum length is set on these text columns.
        builder.Property(r => r.Url)
            .IsRequired();

        // ResourceType
        builder.HasOne(r => r.ResourceType)
            .WithMany(rt => rt.Resources)
            .HasForeignKey(r => r.ResourceTypeId)
            .IsRequired();

    }
}
