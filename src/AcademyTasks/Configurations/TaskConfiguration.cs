/*
 * Maps the task entity to the "Tasks" table for Entity Framework Core. It sets the key, the
 * required and optional text columns, and the task's links to task types, skill-task rows and
 * lection-task rows. Entity Framework Core runs Configure while it builds the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.AcademyTasks.Configurations
{

   public class TaskConfiguration : IEntityTypeConfiguration<TaskModel>
   {
      /// <summary>
      /// Title and Description become non-nullable columns. FileUrl and Feedback stay nullable, so
      /// a task can be saved without a file or feedback.
      /// </summary>
      public void Configure(EntityTypeBuilder<TaskModel> builder)
      {
         // Tabel
         builder.ToTable("Tasks");

         // Primary Key & Index
         builder.HasKey(t => t.Id);
         builder.HasIndex(t => t.Id).IsUnique();

         // Primitive Properties
         builder.Property(t => t.Id).ValueGeneratedOnAdd();

         builder.Property(t => t.Title)
            .IsRequired();

         builder.Property(t => t.Description)
            .IsRequired();

         builder.Property(a => a.FileUrl)
           .IsRequired(false);

         builder.Property(a => a.Feedback)
           .IsRequired(false);

         // Foreign Keys
         builder.Property(t => t.TaskTypeId)
            .IsRequired();

         // Relasi Many-to-One: TaskModel -> TaskTypeModel
         builder.HasOne(t => t.TaskType)
            .WithMany(tt => tt.Tasks)
            .HasForeignKey(t => t.TaskTypeId);

         // Relasi One-to-Many: TaskModel -> SkillTaskModel
         builder.HasMany(t => t.SkillTasks)
            .WithOne(st => st.Task)
            .HasForeignKey(st => st.TaskId);

         // Relasi One-to-Many: TaskModel -> LectionTaskModel
         builder.HasMany(t => t.LectionTasks)
            .WithOne(lt => lt.Task)
            .HasForeignKey(lt => lt.TaskId);
      }
   }
}
