/*
 * Entity Framework Core mappings for skills and for their two join tables, which link a skill to
 * lections and to tasks with a level on each link. The skill-to-lection and skill-to-task
 * relationships are declared from both the skill side and the join side with the same foreign key
 * and cascade, so both describe one relationship each. Deleting a skill removes its task, lection
 * and programme links; deleting a lection or task removes its skill links.
 */
using MelroTra.Models.Academy.Programme;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Academy.Skill.Configurations;

public class SkillConfiguration : IEntityTypeConfiguration<SkillModel>
{
    public void Configure(EntityTypeBuilder<SkillModel> builder)
    {
        builder.ToTable("Skills");
        builder.HasKey(s => s.Id);

        // The database generates the key when a skill is inserted.
        builder.Property(s => s.Id).ValueGeneratedOnAdd();
        builder.Property(s => s.Title).IsRequired().HasMaxLength(512);
        builder.Property(s => s.Description).IsRequired().HasMaxLength(4096);
        // Precision 18,2 stores the pass mark and the price with two decimal places and at most
        // sixteen digits before the point.
        builder.Property(s => s.MinPointForPass).IsRequired().HasPrecision(18, 2);
        builder.Property(s => s.Price).IsRequired().HasPrecision(18, 2);
        // Read as minutes by the user attempt's expiry check.
        builder.Property(s => s.MaximumDuration).IsRequired();

        builder.HasMany(s => s.SkillTasks)
             .WithOne(st => st.Skill)
             .HasForeignKey(st => st.SkillId)
             .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(s => s.SkillLections)
            .WithOne(sl => sl.Skill)
            .HasForeignKey(sl => sl.SkillId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(s => s.ProgrammeSkills)
            .WithOne(ps => ps.Skill)
            .HasForeignKey(ps => ps.SkillId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}

public class SkillLectionConfiguration : IEntityTypeConfiguration<SkillLectionModel>
{
    public void Configure(EntityTypeBuilder<SkillLectionModel> builder)
    {
        builder.ToTable("SkillLections");
        // Composite key: a skill can link to a given lection only once, so a second row for the
        // same pair is rejected whatever its Level.
        builder.HasKey(sl => new { sl.SkillId, sl.LectionId });

        builder.Property(sl => sl.Level).IsRequired();

        builder.HasOne(sl => sl.Skill)
            .WithMany(s => s.SkillLections)
            .HasForeignKey(sl => sl.SkillId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(sl => sl.Lection)
            .WithMany(l => l.SkillLections)
            .HasForeignKey(sl => sl.LectionId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
public class SkillTaskConfiguration : IEntityTypeConfiguration<SkillTaskModel>
{
    public void Configure(EntityTypeBuilder<SkillTaskModel> builder)
    {
        builder.ToTable("SkillTasks");
        // Same rule for tasks: one row per skill and task pair.
        builder.HasKey(st => new { st.SkillId, st.TaskId });

        builder.Property(st => st.Level).IsRequired();

        builder.HasOne(st => st.Skill)
            .WithMany(s => s.SkillTasks)
            .HasForeignKey(st => st.SkillId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(st => st.Task)
            .WithMany(t => t.SkillTasks)
            .HasForeignKey(st => st.TaskId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
