/*
 * Stores and reloads learner and account records in the shared test database. The records are a
 * user membership with its balance, transactions, history, orders and assets over a fresh
 * programme, a skill attempt with answers, and a trade analysis with orders. The tests check
 * values read back, including a computed balance and cashback, -1 stored for unset levels, refusal
 * of a repeated trade OrderId, and cascading removal of a user membership's account rows.
 */
using MelroTra.Models.Academy.AcademyTasks;
using MelroTra.Models.Academy.Skill;
using MelroTra.Models.Academy.UsersMemberships;
using MelroTra.Models.Academy.UserTrades;
using MelroTra.Models.Finance.Revolut.DTO.Enum;
using Microsoft.EntityFrameworkCore;

namespace MelroTra.Models.Academy.Tests;

[Collection("database")]
public class LearnerRecordStoreTests(DatabaseFixture database)
{
    /// <summary>
    /// Trade OrderId must differ between saves in the shared database, so each test draws a random
    /// 64-bit value from this one generator.
    /// </summary>
    private static readonly Random OrderIds = new();

    /// <summary>
    /// The balance Id is set both on the balance and in UserMembershipBalanceId, so the key and the
    /// reference agree before saving.
    /// </summary>
    private static UserMembershipModel UserMembership()
    {
        // The user membership points at the membership and asset of its own programme, so one save
        // inserts them together.
        var programme = DatabaseFixture.Programme();
        var balanceId = DatabaseFixture.NewId("balance");
        return new UserMembershipModel
        {
            Id = DatabaseFixture.NewId("um"), UserId = "u1", StartTimestamp = 100, NextChargeTimestamp = 200,
            Programme = programme, Membership = programme.ProgrammeMemberships.Single().Membership,
            UserMembershipBalanceId = balanceId,
            UserMembershipBalance = new UserMembershipBalanceModel
            {
                Id = balanceId, Credit = 150, Debit = 40,
                UserMembershipTransactions =
                [
                    new UserMembershipTransactionModel
                    {
                        Id = DatabaseFixture.NewId("tx"), From = "academy", To = "u1", Credit = 150, Description = "Top up", Timestamp = 1
                    }
                ]
            },
            MembershipHistory = [new UserMembershipHistoryModel { EndTimestamp = 300, Reason = "payment receipt" }],
            UserMembershipOrders =
            [
                new UserMembershipOrderModel { Id = DatabaseFixture.NewId("order"), Token = "tok", OrderState = OrderStateEnum.COMPLETED, AttemptsToCharge = 1 }
            ],
            UserMembershipAssets =
            [
                new UserMembershipAssetModel { Asset = programme.ProgrammeAssets.Single().Asset, UserId = "u1", NextChargeTimestamp = 200 }
            ]
        };
    }

    /// <summary>
    /// Every id except the given OrderId is freshly generated, so two orders built with the same
    /// OrderId differ only in the order values.
    /// </summary>
    private static TradeOrderModel Order(long orderId) => new()
    {
        Id = DatabaseFixture.NewId("trade"), OrderId = orderId, Label = "L1", OrderType = "BUY", Volume = 0.5m,
        EntryPrice = 1.25m, StopLoss = 1.2m, TakeProfit = 1.3m, ClosePrice = 1.28m, MetadataUrl = "order.json", CreateTimestamp = 1,
        TradeOrderStatusUpdates = [new TradeOrderStatusUpdateModel { Id = DatabaseFixture.NewId("ts"), Status = "CREATED", Timestamp = 1 }]
    };

    private static AnalysisModel Analysis(params TradeOrderModel[] orders) => new()
    {
        Id = DatabaseFixture.NewId("analysis"), CreatorId = "u1", CreateDate = 1, Username = "trader", Instrument = "EURUSD",
        Title = "Breakout", MetadataUrl = "analysis.json", Orders = orders,
        AnalysisStatusUpdates = [new AnalysisStatusUpdateModel { Id = DatabaseFixture.NewId("as"), Status = "PUBLISHED", Timestamp = 2 }]
    };

    [Fact]
    public void LearnerAndAccountRecordsAreStoredAndLoaded()
    {
        var saved = UserMembership();
        database.Save(saved);
        var skill = saved.Programme.ProgrammeSkills.Single().Skill;
        // The attempt refers to the skill and task by id only, since those rows were inserted by
        // the save above.
        var attempt = new SkillUserModel
        {
            Id = DatabaseFixture.NewId("attempt"), CreateDate = 5, SkillId = skill.Id,
            UserAnswers = [new TaskUserAnswerModel { Id = DatabaseFixture.NewId("answer"), TaskId = skill.SkillTasks.Single().TaskId!, MetadataUrl = "a.json" }]
        };
        var orderId = OrderIds.NextInt64();
        var analysis = Analysis(Order(orderId));
        database.Save(attempt, analysis);

        using var db = database.NewContext();
        var userMembership = db.Set<UserMembershipModel>()
            .Include(um => um.UserMembershipBalance).ThenInclude(b => b.UserMembershipTransactions)
            .Include(um => um.MembershipHistory).Include(um => um.UserMembershipOrders)
            .Include(um => um.UserMembershipAssets)
            .AsSplitQuery().Single(um => um.Id == saved.Id);
        var loadedAttempt = db.Set<SkillUserModel>().Include(su => su.UserAnswers).Include(su => su.Skill).ThenInclude(s => s!.SkillTasks)
            .Single(su => su.Id == attempt.Id);
        var loadedAnalysis = db.Set<AnalysisModel>().Include(a => a.AnalysisStatusUpdates)
            .Include(a => a.Orders).ThenInclude(o => o.TradeOrderStatusUpdates).Single(a => a.Id == analysis.Id);

        // 110 is the balance's Credit of 150 minus its Debit of 40.
        Assert.Equal(110m, userMembership.UserMembershipBalance.CurrentBalance);
        Assert.Equal("Top up", userMembership.UserMembershipBalance.UserMembershipTransactions.Single().Description);
        Assert.Equal("payment receipt", userMembership.MembershipHistory.Single().Reason);
        Assert.Equal(OrderStateEnum.COMPLETED, userMembership.UserMembershipOrders.Single().OrderState);
        Assert.Equal(saved.UserMembershipAssets.Single().AssetId, userMembership.UserMembershipAssets.Single().AssetId);
        Assert.Equal("a.json", loadedAttempt.UserAnswers.Single().MetadataUrl);
        // Finished comes back true, though the attempt never sets it.
        Assert.True(loadedAttempt.Finished);
        Assert.Equal("PUBLISHED", loadedAnalysis.AnalysisStatusUpdates.Single().Status);
        Assert.Equal((orderId, "CREATED"), (loadedAnalysis.Orders.Single().OrderId, loadedAnalysis.Orders.Single().TradeOrderStatusUpdates.Single().Status));
    }

    [Fact]
    public void UserMembershipLevelsLeftUnsetAreStoredAsMinusOne()
    {
        var unset = UserMembership();
        var set = UserMembership();
        (set.LectionLevel, set.SkillLevel) = (3, 2);
        database.Save(unset, set);

        using var db = database.NewContext();
        // A dictionary keyed by id makes each row's triple easy to look up whatever order the rows
        // come back in.
        var levels = db.Set<UserMembershipModel>().Include(um => um.Membership).Where(um => um.Id == unset.Id || um.Id == set.Id)
            .ToDictionary(um => um.Id!, um => (um.LectionLevel, um.SkillLevel, um.MembershipCurrentLevelCashback));
        // A user membership with no levels set reads back as -1 and -1, with a cashback of 0.
        Assert.Equal((-1, -1, 0m), levels[unset.Id!]);
        // With levels 3 and 2, the cashback reads 1.5.
        Assert.Equal((3, 2, 1.5m), levels[set.Id!]);
    }

    [Fact]
    public void ASecondTradeOrderWithTheSameOrderIdIsRefused()
    {
        var orderId = OrderIds.NextInt64();
        // This first save commits, so the second analysis below meets an existing row with the
        // same OrderId.
        database.Save(Analysis(Order(orderId)));

        // All ids in the second analysis are new and only the order values repeat, so the refusal
        // comes from PostgreSQL's duplicate key error in the inner exception.
        var error = Assert.Throws<DbUpdateException>(() => database.Save(Analysis(Order(orderId))));
        Assert.Contains("duplicate key", error.InnerException!.Message);
    }

    [Fact]
    public void DeletingAUserMembershipDeletesItsAccountRows()
    {
        var saved = UserMembership();
        database.Save(saved);

        using (var db = database.NewContext())
        {
            // Only the user membership is loaded, so its balance, transactions, history, orders
            // and asset links can disappear only through the database's own cascade.
            db.Remove(db.Set<UserMembershipModel>().Single(um => um.Id == saved.Id));
            db.SaveChanges();
        }

        using var check = database.NewContext();
        // The balance is looked up by its UserMembershipId reference to the deleted row.
        Assert.False(check.Set<UserMembershipBalanceModel>().Any(b => b.UserMembershipId == saved.Id));
        Assert.False(check.Set<UserMembershipTransactionModel>().Any(t => t.UserMembershipBalanceId == saved.UserMembershipBalanceId));
        Assert.False(check.Set<UserMembershipHistoryModel>().Any(h => h.UserMembershipId == saved.Id));
        Assert.False(check.Set<UserMembershipOrderModel>().Any(o => o.UserMembershipId == saved.Id));
        Assert.False(check.Set<UserMembershipAssetModel>().Any(a => a.UserMembershipId == saved.Id));
        // The asset the link pointed at remains: the delete removes the link row, not the asset.
        Assert.True(check.Set<Assets.AssetModel>().Any(a => a.Id == saved.UserMembershipAssets.Single().AssetId));
    }
}
