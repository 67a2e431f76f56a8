/*
 * Checks the library's database configuration against the PostgreSQL database shared through the
 * "database" collection. Each test saves a fresh programme graph from DatabaseFixture and reads it
 * back in a new context. The tests cover links loaded from both ends, cascades that remove link
 * rows but keep tasks, refused deletes of rows a user membership holds, rounding of prices to two
 * decimals, and a title length limit.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.Skill;
using MelroTra.Models.Academy.UsersMemberships;
using Microsoft.EntityFrameworkCore;

namespace MelroTra.Models.Academy.Tests;

[Collection("database")]
public class CatalogueStoreTests(DatabaseFixture database)
{
    [Fact]
    public void ProgrammeIsStoredAndLoadedWithItsLinks()
    {
        var saved = DatabaseFixture.Programme();
        database.Save(saved);

        // A new context tracks nothing from Save, so every navigation asserted below comes from
        // these Includes and the queries that follow.
        using var db = database.NewContext();
        var programme = db.Set<ProgrammeModel>()
            .Include(p => p.ProgrammeSkills).ThenInclude(ps => ps.Skill).ThenInclude(s => s.SkillTasks)
            .Include(p => p.ProgrammeSkills).ThenInclude(ps => ps.Skill).ThenInclude(s => s.SkillLections)
            .Include(p => p.ProgrammeLections).ThenInclude(pl => pl.Lection).ThenInclude(l => l.LectionResources).ThenInclude(lr => lr.Resource)
            .Include(p => p.ProgrammeLections).ThenInclude(pl => pl.Lection).ThenInclude(l => l.LectionTasks)
            .Include(p => p.ProgrammeMemberships).ThenInclude(pm => pm.Membership).ThenInclude(m => m.MembershipFeatures).ThenInclude(mf => mf.Feature)
            .Include(p => p.ProgrammeAssets).ThenInclude(pa => pa.Asset)
            .AsSplitQuery()
            .Single(p => p.Id == saved.Id);
        // The lection is already tracked through the programme query, so this query returns the
        // same instance and adds its SkillLections. The LectionTasks read next were loaded by the
        // programme query.
        var lection = db.Set<LectionModel>().Include(l => l.SkillLections).Single(l => l.Id == programme.ProgrammeLections.Single().LectionId);
        var task = db.Set<TaskModel>().Include(t => t.SkillTasks).Include(t => t.TaskType).Include(t => t.TaskAnswerOptions)
            .Single(t => t.Id == lection.LectionTasks.Single().TaskId);

        var skill = programme.ProgrammeSkills.Single().Skill;
        Assert.Equal(("Forex", "Trend reading"), (programme.Title, skill.Title));
        Assert.Equal(lection.Id, skill.SkillLections.Single().LectionId);
        Assert.Equal(task.Id, skill.SkillTasks.Single().TaskId);
        // The same link rows are checked from the other end: the lection sees the skill, and the
        // task sees the skill.
        Assert.Equal(skill.Id, lection.SkillLections.Single().SkillId);
        Assert.Equal(skill.Id, task.SkillTasks.Single().SkillId);
        Assert.Equal("intro.mp4", lection.LectionResources.Single().Resource.Url);
        Assert.Equal("Signals", programme.ProgrammeMemberships.Single().Membership.MembershipFeatures.Single().Feature.Title);
        Assert.Equal("Bot", programme.ProgrammeAssets.Single().Asset.Title);
        Assert.Equal("Quiz", task.TaskType.Title);
        // Order sorts the strings, so the check does not depend on row order: "Down:False" comes
        // before "Up:True".
        Assert.Equal(["Down:False", "Up:True"], task.TaskAnswerOptions.Select(o => $"{o.Answer}:{o.IsCorrect}").Order());
    }

    [Fact]
    public void DeletingALectionDeletesItsLinkRowsButNotItsTasks()
    {
        var programme = DatabaseFixture.Programme();
        database.Save(programme);
        var lection = programme.ProgrammeLections.Single().Lection;
        var taskId = lection.LectionTasks.Single().TaskId;

        using (var db = database.NewContext())
        {
            // Only the lection is loaded, and none of its link rows are tracked. The link rows can
            // therefore disappear only if the database itself cascades the delete.
            db.Remove(db.Set<LectionModel>().Single(l => l.Id == lection.Id));
            db.SaveChanges();
        }

        using var check = database.NewContext();
        Assert.Empty(check.Set<LectionTaskModel>().Where(lt => lt.LectionId == lection.Id));
        Assert.Empty(check.Set<LectionResourceModel>().Where(lr => lr.LectionId == lection.Id));
        Assert.Empty(check.Set<SkillLectionModel>().Where(sl => sl.LectionId == lection.Id));
        Assert.Empty(check.Set<ProgrammeLectionModel>().Where(pl => pl.LectionId == lection.Id));
        // The task and its one skill link remain, so deleting a lection removes only the rows that
        // point at it.
        Assert.True(check.Set<TaskModel>().Any(t => t.Id == taskId));
        Assert.Single(check.Set<SkillTaskModel>().Where(st => st.TaskId == taskId));
    }

    [Fact]
    public void DeletingAProgrammeOrMembershipThatAUserMembershipHoldsIsRefused()
    {
        var programme = DatabaseFixture.Programme();
        var membership = programme.ProgrammeMemberships.Single().Membership;
        // The programme and the user membership that references it are inserted in one save.
        database.Save(programme, new UserMembershipModel
        {
            Id = DatabaseFixture.NewId("um"), UserId = "u1", UserMembershipBalanceId = "none", StartTimestamp = 1,
            Programme = programme, Membership = membership
        });

        using var db = database.NewContext();
        db.Remove(db.Set<ProgrammeModel>().Single(p => p.Id == programme.Id));
        // The failing save leaves the programme marked Deleted in the change tracker.
        Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        // Clearing the tracker drops that pending delete. Without it, the next SaveChanges would
        // retry the programme and fail for that reason rather than for the membership.
        db.ChangeTracker.Clear();
        db.Remove(db.Set<MembershipModel>().Single(m => m.Id == membership.Id));
        Assert.Throws<DbUpdateException>(() => db.SaveChanges());
    }

    [Fact]
    public void PricesKeepTwoDecimals()
    {
        var programme = DatabaseFixture.Programme();
        var skill = programme.ProgrammeSkills.Single().Skill;
        // The lection and membership from the fixture already carry 12.345. The skill's price is
        // set to it here.
        skill.Price = 12.345m;
        database.Save(programme);

        using var db = database.NewContext();
        // A fresh context reads the stored value, not the in-memory 12.345: it comes back rounded
        // to 12.35.
        Assert.Equal(12.35m, db.Set<LectionModel>().Single(l => l.Id == programme.ProgrammeLections.Single().LectionId).Price);
        Assert.Equal(12.35m, db.Set<SkillModel>().Single(s => s.Id == skill.Id).Price);
        Assert.Equal(12.35m, db.Set<MembershipModel>().Single(m => m.Id == programme.ProgrammeMemberships.Single().MembershipId).MonthlyPrice);
    }

    [Fact]
    public void AnOverLongTitleIsRefusedByTheDatabase()
    {
        var lection = DatabaseFixture.Lection(DatabaseFixture.Task());
        // 256 characters are used, one past a 255 limit. The lection is saved on its own, without
        // a programme.
        lection.Title = new string('x', 256);

        var error = Assert.Throws<DbUpdateException>(() => database.Save(lection));
        // DbUpdateException wraps the PostgreSQL error, so the "too long" text is in the inner
        // exception's message.
        Assert.Contains("too long", error.InnerException!.Message);
    }
}
