/*
 * Presents a task with its type and answer options. The map from TaskModel leaves TaskType and
 * TaskAnswerOptions unset, so they stay null and empty until other code fills them.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.View;

public class TaskViewModel : BaseAcademyModel
{
    public string Title { get; set; }

    public string Description { get; set; }

    public string Instructions { get; set; }

    public string? FileUrl { get; set; }

    public string Feedback { get; set; }

    public TaskTypeViewModel TaskType { get; set; }

    public ICollection<TaskAnswerOptionViewModel> TaskAnswerOptions { get; set; } = [];
}
