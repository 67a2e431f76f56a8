/*
 * Configures the LectionTasks join table, which links lections to tasks and is keyed by the pair
 * of their ids.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Academy.AcademyTasks;

namespace MelroTra.Models.Academy.Lection.Configurations;

/// <summary>
/// Configuration for the LectionTaskModel entity.
/// </summary>
public class LectionTaskConfiguration : IEntityTypeConfiguration<LectionTaskModel>
{
    /// <summary>
    /// Because the key is (LectionId, TaskId), a task can appear in many lections but only once in
    /// any one of them.
    /// </summary>
    public void Configure(EntityTypeBuilder<LectionTaskModel> builder)
    {
        // Table name
        builder.ToTable("LectionTasks");

        // Composite primary key
        builder.HasKey(lt => new { lt.LectionId, lt.TaskId });

        // Relationships with Cascade deletion
        builder
            .HasOne(lt => lt.Lection)
            .WithMany(l => l.LectionTasks)
            .HasForeignKey(lt => lt.LectionId)
            .OnDelete(DeleteBehavior.Cascade);

        // Deleting a task removes its lection links, mirroring the lection side.
        builder
            .HasOne(lt => lt.Task)
            .WithMany(t => t.LectionTasks)
            .HasForeignKey(lt => lt.TaskId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
