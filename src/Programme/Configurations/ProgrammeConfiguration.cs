/*
 * Maps ProgrammeModel to the Programmes table with a generated Id and required or length limits on
 * its text columns; the link tables to skills, lections and memberships are wired in their own
 * configurations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.Programme.Configurations;


public class ProgrammeConfiguration : IEntityTypeConfiguration<ProgrammeModel>
{
    public void Configure(EntityTypeBuilder<ProgrammeModel> builder)
    {
        builder.ToTable("Programmes");

        builder.HasKey(p => p.Id);
        builder.Property(p => p.Id).ValueGeneratedOnAdd();
        builder.Property(p => p.Title).IsRequired().HasMaxLength(255);
        // Teaser, ImageUrl and VideoUrl may be null in the database, unlike Title and Description.
        builder.Property(p => p.Teaser).IsRequired(false).HasMaxLength(500);
        builder.Property(p => p.Description).IsRequired().HasMaxLength(2000);
        builder.Property(p => p.ImageUrl).IsRequired(false).HasMaxLength(1000);
        builder.Property(p => p.VideoUrl).IsRequired(false).HasMaxLength(1000);
        // Relaciones ya configuradas en los configuradores de cada entidad
    }
}
