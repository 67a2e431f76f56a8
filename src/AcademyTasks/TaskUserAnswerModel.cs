using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Skill;

namespace MelroTra.Models.Academy.AcademyTasks;

/// <summary>
///  Represents a user's answer to a specific task.
/// </summary>
public class TaskUserAnswerModel : BaseAcademyModel
{
    /// <summary>
    /// Id of the answered task; this model has no navigation property to it.
    /// </summary>
    public string TaskId { get; set; }
    /// <summary>
    /// Optional link to further answer data.
    /// </summary>
    public string? MetadataUrl { get; set; }
    /// <summary>
    ///  SkillUserId represents the link between the user answer and the user
    /// </summary>
    public string SkillUserId { get; set; }
    public SkillUserModel SkillUser { get; set; } 
}
