/*
 * Maps ProgrammeSkillModel to a join table that assigns a skill to a programme with a required
 * Level, removing link rows when either the programme or the skill is deleted.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.Programme.Configurations;

public class ProgrammeSkillConfiguration : IEntityTypeConfiguration<ProgrammeSkillModel>
{
    public void Configure(EntityTypeBuilder<ProgrammeSkillModel> builder)
    {
        builder.ToTable("ProgrammeSkills");

        // Keyed on both ids, so a skill has exactly one Level per programme.
        builder.HasKey(ps => new { ps.ProgrammeId, ps.SkillId });
        builder.Property(ps => ps.Level).IsRequired();

        // One-to-Many relationship with Programme
        builder.HasOne(ps => ps.Programme)
            .WithMany(p => p.ProgrammeSkills)
            .HasForeignKey(ps => ps.ProgrammeId)
            .OnDelete(DeleteBehavior.Cascade);

        // One-to-Many relationship with Skill
        builder.HasOne(ps => ps.Skill)
            .WithMany(s => s.ProgrammeSkills)
            .HasForeignKey(ps => ps.SkillId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
