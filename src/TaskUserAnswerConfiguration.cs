/*
 * Entity Framework Core mapping that stores answer records in the TaskUserAnswers table, keyed by
 * Id, each belonging to one skill user.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Skill;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations.Schema;

public class TaskUserAnswerConfiguration : IEntityTypeConfiguration<TaskUserAnswerModel>
{
    public void Configure(EntityTypeBuilder<TaskUserAnswerModel> builder)
    {
        builder.ToTable("TaskUserAnswers");
        builder.HasKey(x => x.Id);
        // Cascade means deleting a skill user also deletes every answer that points to it through
        // SkillUserId.
        builder.HasOne(tua => tua.SkillUser)
               .WithMany(su => su.UserAnswers)
               .HasForeignKey(tua => tua.SkillUserId)
               .OnDelete(DeleteBehavior.Cascade);
    }
}
