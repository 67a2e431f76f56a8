/*
 * Input shape for creating or updating a skill. Lections and tasks arrive as full view objects,
 * each paired with a level; the skill map ignores both lists, so they are turned into join rows
 * separately.
 */
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.Skill.DTO.Input;

public class SkillInputModel
{
    public string Title { get; set; }
    public string Description { get; set; }
    public ICollection<SkillLectionInputModel> SkillLections { get; set; } = new List<SkillLectionInputModel>();
    public ICollection<SkillTaskInputModel> SkillTasks { get; set; } = new List<SkillTaskInputModel>();
    public decimal MinPointForPass { get; set; }
    public decimal Price { get; set; }
    /// <summary>
    /// Minutes allowed for an attempt; zero or less means no limit.
    /// </summary>
    public long MaximumDuration { get; set; }
}

public class SkillLectionInputModel
{
    public LectionViewModel Lection { get; set; }
    public int Level { get; set; }
}

public class SkillTaskInputModel
{
    public TaskViewModel Task { get; set; }
    public int Level { get; set; }
}
