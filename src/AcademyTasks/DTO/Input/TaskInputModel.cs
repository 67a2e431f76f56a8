/*
 * Carries the fields submitted to create or edit a task, including its type and answer options.
 */
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.Input;

public class TaskInputModel
{
    public string Title { get; set; }

    public string Description { get; set; }

    public string Instructions { get; set; }

    public string? FileUrl { get; set; }

    public string Feedback { get; set; }

    /// <summary>
    /// The TaskInputModel-to-TaskModel map ignores this view model, as it does TaskAnswerOptions,
    /// so neither is filled by that map.
    /// </summary>
    public TaskTypeViewModel TaskType { get; set; }

    public ICollection<TaskAnswerOptionInputModel> TaskAnswerOptions { get; set; } = [];
}
