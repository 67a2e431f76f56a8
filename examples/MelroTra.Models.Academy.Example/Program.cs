// The caller's part: a DbContext that applies the library's configurations on PostgreSQL and a
// mapper that loads its profiles. Saves a programme, loads it back with its links and prints it.
using AutoMapper;
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.Programme.DTO;
using MelroTra.Models.Academy.Skill;
using MelroTra.Models.Academy.Skill.DTO.View;
using Microsoft.EntityFrameworkCore;

// The connection string comes from ACADEMY_DB_CONNECTION when it is set; otherwise a fixed local
// PostgreSQL default is used.
var connectionString = Environment.GetEnvironmentVariable("ACADEMY_DB_CONNECTION")
    ?? "Host=localhost;Port=5432;Database=academy;Username=academy;Password=academy";
// These options are built once and passed to both contexts below, so the write and the read go to
// the same database.
var options = new DbContextOptionsBuilder<AcademyContext>().UseNpgsql(connectionString).Options;
// AddMaps scans the assembly that holds ProgrammeModel for AutoMapper profiles, so the mapper
// knows only the maps defined in that library.
var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(ProgrammeModel).Assembly)).CreateMapper();

// The same task instance is linked from the lection and from the skill. EF tracks one instance
// once, so the save inserts a single task row that two link rows point at.
var task = new TaskModel
{
    Title = "Spot the trend", Description = "Which way does the chart go?", Feedback = "Follow the highs",
    TaskType = new TaskTypeModel { Id = Guid.NewGuid().ToString(), Title = "Quiz", Description = "Pick one answer", CreatorId = "author" },
    TaskAnswerOptions = [new TaskAnswerOptionModel { Answer = "Up", IsCorrect = true }, new TaskAnswerOptionModel { Answer = "Down", IsCorrect = false }]
};
// The lection is shared in the same way: the skill's SkillLections and the programme's
// ProgrammeLections both reference this one instance.
var lection = new LectionModel { Title = "Candles", Description = "Reading candles", Price = 9.99m, LectionTasks = [new LectionTaskModel { Task = task, Level = 1 }] };
var programme = new ProgrammeModel
{
    Title = "Forex from zero", Description = "A first programme",
    ProgrammeSkills =
    [
        new ProgrammeSkillModel
        {
            Level = 1,
            Skill = new SkillModel
            {
                Title = "Trend reading", Description = "Find the trend", MinPointForPass = 70, Price = 5, MaximumDuration = 30,
                SkillLections = [new SkillLectionModel { Lection = lection, Level = 1 }],
                SkillTasks = [new SkillTaskModel { Task = task, Level = 1 }]
            }
        }
    ],
    ProgrammeLections = [new ProgrammeLectionModel { Lection = lection, Level = 1 }],
    ProgrammeMemberships =
    [
        new ProgrammeMembershipModel
        {
            Membership = new MembershipModel
            {
                Id = Guid.NewGuid().ToString(), Description = "Gold", MonthlyPrice = 29.9m, BottomMonthlyPrice = 19.9m,
                LectionCashbackStep = 0.5m, LectionBottomCashbackStep = 2, SkillCashbackStep = 0.25m, SkillBottomCashbackStep = 1
            }
        }
    ]
};

// The first context only writes. It is disposed before the read, so the read below cannot hand
// back instances this context still tracks.
using (var db = new AcademyContext(options))
{
    // EnsureCreated builds the schema from the model only when the database is missing. It does
    // not alter an existing schema.
    db.Database.EnsureCreated();
    // Adding the root marks every new entity reachable from the programme as Added, so the single
    // SaveChanges inserts the whole graph.
    db.Add(programme);
    db.SaveChanges();
}

// A fresh context tracks nothing, so every navigation read below must be loaded by an Include.
using (var db = new AcademyContext(options))
{
    // ThenInclude cannot branch, so the skill path is repeated for SkillLections and for each
    // branch under SkillTasks. Loading each task's own SkillTasks lets the output list the skills
    // a task belongs to; each row's Skill is then filled by fixup from skills this context already
    // tracks. AsSplitQuery sends one SQL query per collection instead of one join that multiplies
    // rows.
    var loaded = db.Set<ProgrammeModel>()
        .Include(p => p.ProgrammeMemberships).ThenInclude(pm => pm.Membership)
        .Include(p => p.ProgrammeSkills).ThenInclude(ps => ps.Skill).ThenInclude(s => s.SkillLections).ThenInclude(sl => sl.Lection)
        .Include(p => p.ProgrammeSkills).ThenInclude(ps => ps.Skill).ThenInclude(s => s.SkillTasks).ThenInclude(st => st.Task!)
            .ThenInclude(t => t.SkillTasks)
        .Include(p => p.ProgrammeSkills).ThenInclude(ps => ps.Skill).ThenInclude(s => s.SkillTasks).ThenInclude(st => st.Task!)
            .ThenInclude(t => t.TaskAnswerOptions)
        .AsSplitQuery()
        .Single(p => p.Id == programme.Id);

    var view = mapper.Map<ProgrammeViewModel>(loaded);
    // Memberships are set explicitly from the link rows, each mapped through its Membership into a
    // MembershipViewModel.
    view.Memberships = mapper.Map<List<MembershipViewModel>>(loaded.ProgrammeMemberships);
    Console.WriteLine($"Programme {view.Id}: {view.Title}");
    foreach (var membership in view.Memberships)
        Console.WriteLine($"  membership {membership.Description}, {membership.MonthlyPrice} a month");

    // The loop walks the entities rather than the view, because the nested lections and tasks are
    // printed from the loaded navigations.
    foreach (var skill in loaded.ProgrammeSkills.Select(ps => ps.Skill))
    {
        var skillView = mapper.Map<SkillViewModel>(skill);
        Console.WriteLine($"  skill {skillView.Title} (pass at {skillView.MinPointForPass} of {skillView.MaxPoints})");
        foreach (var skillLection in skill.SkillLections)
            Console.WriteLine($"    lection {skillLection.Lection!.Title} at level {skillLection.Level}");
        foreach (var skillTask in skill.SkillTasks)
        {
            var linked = skillTask.Task!;
            Console.WriteLine($"    task {linked.Title}, answers: {string.Join(", ", linked.TaskAnswerOptions.Select(o => o.Answer))}");
            Console.WriteLine($"      in skills: {string.Join(", ", linked.SkillTasks.Select(st => st.Skill!.Title))}");
        }
    }
}

/// <summary>The caller's DbContext, applying every configuration of the library.</summary>
class AcademyContext(DbContextOptions<AcademyContext> options) : DbContext(options)
{
    /// <summary>
    /// ApplyConfigurationsFromAssembly applies the configuration classes found in the library
    /// assembly, so tables, keys and column rules come from there and not from this context.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(ProgrammeModel).Assembly);
}
