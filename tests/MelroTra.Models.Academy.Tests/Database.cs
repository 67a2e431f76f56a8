/*
 * Gives the tests a PostgreSQL context built from the library's configurations, plus a fixture
 * that recreates a separate test database once and hands out new contexts. Static builders return
 * connected catalogue graphs whose shared instances produce the expected link rows. Test classes
 * in the "database" collection share one fixture; they save through Save and read through a fresh
 * NewContext.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Assets;
using MelroTra.Models.Academy.Lection;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.Resources;
using MelroTra.Models.Academy.Skill;
using Microsoft.EntityFrameworkCore;
using Npgsql;

namespace MelroTra.Models.Academy.Tests;

/// <summary>
/// The caller's DbContext: it applies the library's configurations on PostgreSQL.
/// </summary>
public class AcademyTestContext(DbContextOptions<AcademyTestContext> options) : DbContext(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(ProgrammeModel).Assembly);
}

/// <summary>
/// Creates the schema once, in the database named by ACADEMY_DB_CONNECTION with "_tests" appended.
/// Each test saves rows under ids of its own, so tests run in any order.
/// </summary>
public sealed class DatabaseFixture
{
    /// <summary>
    /// Set once in the constructor and reused by every NewContext.
    /// </summary>
    private readonly string connectionString;

    public DatabaseFixture()
    {
        // Parsing the string into a builder lets the database name be changed without editing the
        // rest of the string.
        var builder = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("ACADEMY_DB_CONNECTION")
            ?? "Host=localhost;Port=5432;Database=academy;Username=academy;Password=academy");
        // Appending "_tests" keeps tests off the example's database: a database named academy
        // becomes academy_tests.
        builder.Database += "_tests";
        connectionString = builder.ConnectionString;
        using var db = NewContext();
        // EnsureDeleted followed by EnsureCreated drops anything left from earlier runs and builds
        // the schema from the current model. This runs only when the fixture is constructed.
        db.Database.EnsureDeleted();
        db.Database.EnsureCreated();
    }

    /// <summary>
    /// Each call returns a new context with an empty change tracker. The caller disposes it.
    /// </summary>
    public AcademyTestContext NewContext() =>
        new(new DbContextOptionsBuilder<AcademyTestContext>().UseNpgsql(connectionString).Options);

    /// <summary>
    /// All given entities go into one context and one SaveChanges, so related graphs passed
    /// together are inserted together. The context is then disposed, so later reads do not see
    /// these instances.
    /// </summary>
    public void Save(params object[] entities)
    {
        using var db = NewContext();
        db.AddRange(entities);
        db.SaveChanges();
    }

    /// <summary>
    /// Format "N" gives 32 hex digits without dashes, for example "asset-" followed by that string.
    /// </summary>
    public static string NewId(string prefix) => $"{prefix}-{Guid.NewGuid():N}";

    /// <summary>
    /// MonthlyPrice 12.345 gives PricesKeepTwoDecimals a value that must round.
    /// </summary>
    public static MembershipModel Membership() => new()
    {
        Id = NewId("membership"), Description = "Gold", MembershipLevel = MembershipLevelEnum.MAVERICK,
        MonthlyPrice = 12.345m, BottomMonthlyPrice = 10, CreditsPerMonth = 5, CreditPrice = 2,
        LectionCashbackStep = 0.5m, LectionBottomCashbackStep = 1, SkillCashbackStep = 0.25m, SkillBottomCashbackStep = 1,
        MembershipFeatures = [new MembershipFeatureModel { Feature = new FeatureModel { Id = NewId("feature"), Title = "Signals", Description = "Daily" }, Level = 1 }]
    };

    public static AssetModel Asset() => new() { Id = NewId("asset"), Title = "Bot", Version = "1.0", Description = "Trading bot", Price = 99 };

    public static TaskModel Task() => new()
    {
        Title = "Spot the trend", Description = "Mark it", Feedback = "Good",
        TaskType = new TaskTypeModel { Id = NewId("type"), Title = "Quiz", Description = "Choose", CreateDate = 1, CreatorId = "author" },
        TaskAnswerOptions = [new TaskAnswerOptionModel { Answer = "Up", IsCorrect = true }, new TaskAnswerOptionModel { Answer = "Down", IsCorrect = false }]
    };

    /// <summary>
    /// The task is passed in rather than created here, so the same instance can also be linked from
    /// a skill.
    /// </summary>
    public static LectionModel Lection(TaskModel task) => new()
    {
        Title = "Candles", Description = "Reading candles", Price = 12.345m,
        LectionTasks = [new LectionTaskModel { Task = task, Level = 1 }],
        LectionResources =
        [
            new LectionResourceModel
            {
                Level = 2,
                Resource = new ResourceModel
                {
                    Title = "Video", Description = "Intro", Url = "intro.mp4",
                    ResourceType = new ResourceTypeModel { Id = NewId("rtype"), Title = "Video", Description = "Clip", CreateDate = 1, CreatorId = "author" }
                }
            }
        ]
    };

    public static SkillModel Skill(LectionModel lection, TaskModel task) => new()
    {
        Title = "Trend reading", Description = "Find trends", MinPointForPass = 70, Price = 5, MaximumDuration = 30,
        SkillLections = [new SkillLectionModel { Lection = lection, Level = 1 }],
        SkillTasks = [new SkillTaskModel { Task = task, Level = 1 }]
    };

    /// <summary>A programme linking one skill, its lection and task, one membership and one asset.</summary>
    public static ProgrammeModel Programme()
    {
        // One task and one lection are shared by the lection's tasks, the skill's lections and
        // tasks, and the programme's lections. Each is inserted once, so tests can take Single()
        // on those links from either end.
        var task = Task();
        var lection = Lection(task);
        return new ProgrammeModel
        {
            Title = "Forex", Description = "From zero",
            ProgrammeSkills = [new ProgrammeSkillModel { Skill = Skill(lection, task), Level = 1 }],
            ProgrammeLections = [new ProgrammeLectionModel { Lection = lection, Level = 1 }],
            ProgrammeMemberships = [new ProgrammeMembershipModel { Membership = Membership() }],
            ProgrammeAssets = [new ProgrammeAssetsModel { Asset = Asset() }]
        };
    }
}

/// <summary>
/// Test classes marked [Collection("database")] share one DatabaseFixture, created once, and xUnit
/// does not run them in parallel.
/// </summary>
[CollectionDefinition("database")]
public class DatabaseCollection : ICollectionFixture<DatabaseFixture>;
