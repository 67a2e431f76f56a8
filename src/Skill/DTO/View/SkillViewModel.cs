/*
 * View shapes for skills and for one user's attempt at a skill. The attempt derives its state from
 * the nested skill and the user's answers: it is finished when the answer count equals the task
 * count or its time has run out, and its score is the answer points averaged over all tasks.
 */
using MelroTra.Models.Academy.Lection.DTO.View;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;

namespace MelroTra.Models.Academy.Skill.DTO.View;

public class SkillViewModel : Base.BaseAcademyModel
{
    public string Title { get; set; }
    public string Description { get; set; }
    public List<SkillLectionViewModel> SkillLections { get; set; } = new List<SkillLectionViewModel>();
    public List<SkillTaskViewModel> SkillTasks { get; set; } = new List<SkillTaskViewModel>();
    public decimal MinPointForPass { get; set; }
    public decimal Price { get; set; }
    public long MaximumDuration { get; set; }
    public decimal MaxPoints { get => 100; }
}

public class SkillLectionViewModel
{
    public LectionViewModel Lection { get; set; }
    public int Level { get; set; }
}

public class SkillTaskViewModel
{
    public TaskViewModel Task { get; set; }
    public int Level { get; set; }
}

public class SkillUserViewModel : Base.BaseAcademyModel
{
    public SkillViewModel Skill { get; set; }
    /// <summary>
    /// With Skill null the comparison is null against a count, which is false, so only Expired can
    /// make it true.
    /// </summary>
    public bool Finished => Skill?.SkillTasks.Count() == UserAnswers.Count() || Expired;
    public bool Expired
    {
        get
        {
            // A zero or negative duration or creation time turns the limit off rather than
            // expiring at once.
            if (Skill == null || Skill.MaximumDuration <= 0 || CreateDate <= 0)
            {
                return false;
            }

            long unixTimeSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            // CreateDate is taken as Unix seconds: created at 1000 with a 30 minute limit, it
            // expires once the clock passes 2800.
            return unixTimeSeconds > (CreateDate + (Skill.MaximumDuration * 60));
        }
    }
    public decimal SkillUserPoints
    {
        get
        {
            if (Skill == null || Skill.SkillTasks == null || Skill.SkillTasks.Count == 0)
                return 0;

            decimal userPoints = (UserAnswers ?? new List<TaskUserAnswerViewModel>()).Sum(a => a.Points);

            // Unanswered tasks count as zero: answers worth 80 and 60 on a four-task skill give
            // 140 / 4 = 35.
            return userPoints / Skill.SkillTasks.Count;
        }
    }
    public List<TaskUserAnswerViewModel> UserAnswers { get; set; } = new List<TaskUserAnswerViewModel>();
}
