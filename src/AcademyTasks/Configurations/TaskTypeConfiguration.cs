/*
 * Maps task types to the "TaskTypes" table: an application-assigned key, length-limited required
 * text, creation data and a one-to-many link to tasks. Task configuration declares the same link
 * through TaskTypeId, and this side adds cascade delete, so deleting a type also deletes its
 * tasks.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.AcademyTasks;

namespace MelroTra.Models.Academy.AcademyTasks.Configurations
{
   public class TaskTypeConfiguration : IEntityTypeConfiguration<TaskTypeModel>
   {
      public void Configure(EntityTypeBuilder<TaskTypeModel> builder)
      {
         // Nama tabel
         builder.ToTable("TaskTypes");

         // Primary Key & Index
         builder.HasKey(tt => tt.Id);
         builder.HasIndex(tt => tt.Id).IsUnique();

         // Primitive Properties
         builder.Property(tt => tt.Id).ValueGeneratedNever(); // Guid dibuat di kode
         // The 200 and 1000 character limits set the column sizes, and longer values fail when
         // saved.
         builder.Property(tt => tt.Title)
            .IsRequired()
            .HasMaxLength(200);
         builder.Property(tt => tt.Description)
            .IsRequired()
            .HasMaxLength(1000);
         builder.Property(tt => tt.CreateDate)
            .IsRequired();
         builder.Property(tt => tt.CreatorId)
            .IsRequired();

         // Relasi One-to-Many dengan TaskModel
         builder.HasMany(tt => tt.Tasks)
            .WithOne(t => t.TaskType)
            .HasForeignKey(t => t.TaskTypeId)
            .OnDelete(DeleteBehavior.Cascade);
      }
   }
}
