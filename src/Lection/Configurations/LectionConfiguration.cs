/*
 * Maps LectionModel to the Lections table and wires its four join collections, each of which is
 * deleted together with its lection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Reflection.Emit;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.Lection.Configurations;

/// <summary>
/// Configuration for the LectionModel entity.
/// </summary>
public class LectionConfiguration : IEntityTypeConfiguration<LectionModel>
{
    public void Configure(EntityTypeBuilder<LectionModel> builder)
    {
        // Table name
        builder.ToTable("Lections");

        // Primary key
        builder.HasKey(l => l.Id);

        // Unique, indexed id
        builder.HasIndex(l => l.Id).IsUnique();

        // Primary key with auto id
        builder.Property(l => l.Id).ValueGeneratedOnAdd();

        // Properties
        builder.Property(l => l.Title).IsRequired().HasMaxLength(255);
        // Description is required and capped at 2000 characters, and Price keeps 18 digits with
        // two after the point, so a value such as 1234.56 fits.
        builder.Property(l => l.Description).IsRequired().HasMaxLength(2000);
        builder.Property(l => l.Price).IsRequired().HasPrecision(18, 2);

        // Relasionships
        builder
            .HasMany(l => l.LectionTasks)
            .WithOne(lt => lt.Lection)
            .HasForeignKey(lt => lt.LectionId)
            .OnDelete(DeleteBehavior.Cascade);

        // LectionResources and LectionTasks are also configured from the join side with the same
        // foreign key and cascade, so a change here must be repeated there to keep both
        // definitions in agreement.
        builder
            .HasMany(l => l.LectionResources)
            .WithOne(lr => lr.Lection)
            .HasForeignKey(lr => lr.LectionId)
            .OnDelete(DeleteBehavior.Cascade);

        // Cascade removes only the join rows: deleting a lection drops its skill and programme
        // links, not the skills or programmes themselves.
        builder
           .HasMany(l => l.SkillLections)
           .WithOne(sl => sl.Lection)
           .HasForeignKey(sl => sl.LectionId)
           .OnDelete(DeleteBehavior.Cascade);

        builder
           .HasMany(l => l.ProgrammeLections)
           .WithOne(pl => pl.Lection)
           .HasForeignKey(pl => pl.LectionId)
           .OnDelete(DeleteBehavior.Cascade);
    }
}
