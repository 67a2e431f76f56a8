using System.ComponentModel.DataAnnotations.Schema;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.Skill;

public class SkillModel
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public decimal MinPointForPass { get; set; }
    public decimal Price { get; set; }
    public long MaximumDuration { get; set; }
    /// <summary>
    /// These collections have no initial value, so they are null until loaded or assigned; code
    /// iterating them must check first.
    /// </summary>
    public ICollection<SkillTaskModel> SkillTasks { get; set; }
    public ICollection<SkillLectionModel> SkillLections { get; set; }
    public ICollection<ProgrammeSkillModel> ProgrammeSkills { get; set; }
}

public class SkillLectionModel
{
    public string SkillId { get; set; }
    public SkillModel Skill { get; set; }
    public string LectionId { get; set; }
    public LectionModel Lection { get; set; }
    public int Level { get; set; }
}

public class SkillTaskModel
{
    public string SkillId { get; set; }
    public SkillModel Skill { get; set; }
    public string TaskId { get; set; }
    public TaskModel Task { get; set; }
    public int Level { get; set; }
}

/// <summary>
/// Records a learner's enrolment on a skill. CreateDate from the base marks when the time limit
/// starts.
/// </summary>
public class SkillUserModel : BaseAcademyModel
{
    public SkillModel Skill { get; set; }
    /// <summary>
    /// Expected to hold one answer per task, since Finished compares the two counts.
    /// </summary>
    public ICollection<TaskUserAnswerModel> UserAnswers { get; set; } = new List<TaskUserAnswerModel>();
}
