/*
 * Checks how a skill attempt, as model and as view, scores answers, finishes and expires.
 * SkillView and Skill give a skill a number of empty tasks and a MaximumDuration, which the expiry
 * cases treat as minutes. CreateDate is in Unix seconds relative to one Now read for the class.
 * The two kinds differ on one point: an expired view counts as finished, but an expired model does
 * not.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.AcademyTasks.DTO.View;
using MelroTra.Models.Academy.Skill;
using MelroTra.Models.Academy.Skill.DTO.View;

namespace MelroTra.Models.Academy.Tests;

public class SkillUserTests
{
    private static readonly long Now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    private static SkillViewModel SkillView(int tasks, long minutes = 60) => new()
    {
        MaximumDuration = minutes,
        SkillTasks = Enumerable.Range(0, tasks).Select(_ => new SkillTaskViewModel()).ToList()
    };

    private static SkillModel Skill(int tasks, long minutes = 60) => new()
    {
        MaximumDuration = minutes,
        SkillTasks = Enumerable.Range(0, tasks).Select(_ => new SkillTaskModel()).ToList()
    };

    [Fact]
    public void AttemptViewAveragesPointsOverAllTasksAndFinishesWhenAllAreAnswered()
    {
        var attempt = new SkillUserViewModel
        {
            CreateDate = Now, Skill = SkillView(4),
            UserAnswers = [new TaskUserAnswerViewModel { Points = 80 }, new TaskUserAnswerViewModel { Points = 60 }]
        };

        // Points are averaged over the skill's four tasks, not over the two answers: (80 + 60) / 4
        // = 35.
        Assert.Equal(35m, attempt.SkillUserPoints);
        Assert.False(attempt.Expired);
        Assert.False(attempt.Finished);

        attempt.UserAnswers.AddRange([new TaskUserAnswerViewModel { Points = 100 }, new TaskUserAnswerViewModel()]);

        Assert.True(attempt.Finished);
        // The default answer adds nothing: (80 + 60 + 100 + 0) / 4 = 60, and four answers for four
        // tasks mark the attempt finished.
        Assert.Equal(60m, attempt.SkillUserPoints);
    }

    [Fact]
    public void AttemptViewScoresZeroWithoutTasksOrSkill()
    {
        var answer = new TaskUserAnswerViewModel { Points = 50 };

        // Zero tasks or a missing skill yield 0 points even though an answer is present.
        Assert.Equal(0m, new SkillUserViewModel { Skill = SkillView(0), UserAnswers = [answer] }.SkillUserPoints);
        Assert.Equal(0m, new SkillUserViewModel { UserAnswers = [answer] }.SkillUserPoints);
    }

    [Fact]
    public void AttemptViewExpiresAfterItsDurationAndThenCountsAsFinished()
    {
        // A minute's margin on each side of the 60‑minute limit keeps both cases stable, even
        // though Now was read before the test ran.
        var late = new SkillUserViewModel { CreateDate = Now - 61 * 60, Skill = SkillView(3) };
        var timely = new SkillUserViewModel { CreateDate = Now - 59 * 60, Skill = SkillView(3) };

        Assert.True(late.Expired);
        Assert.True(late.Finished);
        Assert.False(timely.Expired);
        Assert.False(timely.Finished);
    }

    [Fact]
    public void AttemptViewWithoutLimitStartOrSkillNeverExpires()
    {
        var longAgo = Now - 100_000;

        // A zero duration, a CreateDate of 0 and a missing skill each turn expiry off.
        Assert.False(new SkillUserViewModel { CreateDate = longAgo, Skill = SkillView(1, 0) }.Expired);
        Assert.False(new SkillUserViewModel { CreateDate = 0, Skill = SkillView(1) }.Expired);
        Assert.False(new SkillUserViewModel { CreateDate = longAgo }.Expired);
        Assert.False(new SkillUserViewModel { CreateDate = longAgo }.Finished);
    }

    [Fact]
    public void AttemptModelFinishesOnAllAnswersAndExpiresAfterItsDuration()
    {
        var attempt = new SkillUserModel { CreateDate = Now, Skill = Skill(2), UserAnswers = [new TaskUserAnswerModel()] };
        var late = new SkillUserModel { CreateDate = Now - 31 * 60, Skill = Skill(2, 30) };

        Assert.False(attempt.Finished);
        Assert.False(attempt.Expired);
        attempt.UserAnswers.Add(new TaskUserAnswerModel());
        Assert.True(attempt.Finished);

        Assert.True(late.Expired);
        // Being 31 minutes past a 30‑minute limit expires the model, yet it stays unfinished
        // because it has no answers.
        Assert.False(late.Finished);
        Assert.False(new SkillUserModel { CreateDate = Now - 100_000, Skill = Skill(1, 0) }.Expired);
        Assert.False(new SkillUserModel { CreateDate = 0, Skill = Skill(1) }.Expired);
    }

    [Fact]
    public void AttemptModelWithoutSkillIsNotFinishedAndCannotTellExpiry()
    {
        var attempt = new SkillUserModel { CreateDate = Now };

        Assert.False(attempt.Finished);
        // Without a skill the model's Expired throws, while Finished returns false.
        Assert.Throws<NullReferenceException>(() => attempt.Expired);
    }
}
