using System.Collections.Generic;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.AcademyTasks;

/// <summary>
/// A task links to a single type and to many skills, lessons and answer options.
/// </summary>
public class TaskModel: BaseAcademyModel
{
    public string Title { get; set; }
    public string? Description { get; set; }
    public string? Instructions { get; set; }
    public string? FileUrl { get; set; }
    /// <summary>
    /// Feedback is the only text field besides the title that is not nullable.
    /// </summary>
    public string Feedback { get; set; }
    /// <summary>
    /// Foreign key to the task's type; it pairs with the TaskType navigation.
    /// </summary>
    public string TaskTypeId { get; set; }
    
    /// <summary>
    /// The type of the task, for example: multiple choice quiz or simple text input
    /// </summary>
    public TaskTypeModel TaskType { get; set; }
    
    /// <summary>
    /// The skills that this task pretends to test/improve
    /// </summary>
    public ICollection<SkillTaskModel> SkillTasks { get; set; } = new List<SkillTaskModel>();
    
    /// <summary>
    /// The lections that this task is part of
    /// </summary>
    public ICollection<LectionTaskModel> LectionTasks { get; set; } = new List<LectionTaskModel>();

    /// <summary>
    /// The possible answers that this task may have
    /// </summary>
    public ICollection<TaskAnswerOptionModel> TaskAnswerOptions { get; set; } = new List<TaskAnswerOptionModel>();
}
