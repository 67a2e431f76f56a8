/*
 * Maps ProgrammeLectionModel to a join table keyed on the programme and lection ids, holding a
 * required Level per pair; deleting either the programme or the lection cascades to its link rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Lection;

namespace MelroTra.Models.Academy.Programme.Configurations;

public class ProgrammeLectionConfiguration : IEntityTypeConfiguration<ProgrammeLectionModel>
{
    public void Configure(EntityTypeBuilder<ProgrammeLectionModel> builder)
    {
        builder.ToTable("ProgrammeLections");

        // With this composite key a lection can be linked to one programme only once, whatever its
        // Level.
        builder.HasKey(pl => new { pl.ProgrammeId, pl.LectionId });
        builder.Property(pl => pl.Level).IsRequired();

        // One-to-Many relationship with Programme
        builder.HasOne(pl => pl.Programme)
            .WithMany(p => p.ProgrammeLections)
            .HasForeignKey(pl => pl.ProgrammeId)
            .OnDelete(DeleteBehavior.Cascade);

        // One-to-Many relationship with Lection
        builder.HasOne(pl => pl.Lection)
            .WithMany(l => l.ProgrammeLections)
            .HasForeignKey(pl => pl.LectionId)
            .OnDelete(DeleteBehavior.Cascade);

    }
}
