/*
 * Checks how a user membership turns levels into cashback and credit/debit pairs into balances,
 * both on the model and on the view mapped from it. Each test builds a model through
 * UserMembership. Its membership fixes the lection step at 0.5 and the skill step at 0.25, with
 * both bottom steps at 1. The test then reads computed properties directly, or after mapping
 * through ViewOf with the shared mapper. Asset timestamps are offsets from one Now, read once for
 * the whole class.
 */
using MelroTra.Models.Academy.Assets;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.UsersMemberships;
using MelroTra.Models.Academy.UsersMemberships.DTO.View;

namespace MelroTra.Models.Academy.Tests;

public class MembershipMoneyTests
{
    private static readonly long Now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    private static UserMembershipModel UserMembership(int lectionLevel, int skillLevel) => new()
    {
        Id = "um1", UserId = "u1", LectionLevel = lectionLevel, SkillLevel = skillLevel,
        Membership = new MembershipModel
        {
            LectionCashbackStep = 0.5m, LectionBottomCashbackStep = 1m, SkillCashbackStep = 0.25m, SkillBottomCashbackStep = 1m
        }
    };

    /// <summary>Maps as a caller does: the profile leaves the membership and balance to be mapped on their own.</summary>
    private static UserMembershipViewModel ViewOf(UserMembershipModel model)
    {
        var view = Mapping.Mapper.Map<UserMembershipViewModel>(model);
        view.Membership = Mapping.Mapper.Map<MembershipViewModel>(model.Membership);
        view.Balance = Mapping.Mapper.Map<UserMembershipBalanceViewModel?>(model.UserMembershipBalance);
        return view;
    }

    [Fact]
    public void UserMembershipMapsToViewWithCashbackBalanceAndAssets()
    {
        var model = UserMembership(3, 2);
        model.UserMembershipBalance = new UserMembershipBalanceModel { Id = "b1", Credit = 150, Debit = 40 };
        model.UserMembershipAssets =
        [
            new UserMembershipAssetModel
            {
                // The first asset charges an hour ahead and has no suspension, so it is expected
                // active and in use. The second's charge time has passed and it has a suspend
                // time, so it is expected suspended, neither active nor in use.
                AssetId = "a1", Asset = new AssetModel { Id = "a1", Title = "Bot" }, NextChargeTimestamp = Now + 3600,
                Metadata = "discord:trader", StartTimestamp = Now - 60
            },
            new UserMembershipAssetModel { AssetId = "a2", NextChargeTimestamp = Now - 1, SuspendTimestamp = Now - 5, SuspendReason = "unpaid" }
        ];

        var view = ViewOf(model);

        // The expected numbers fit level times step, capped at the bottom step. Lection 3 × 0.5 =
        // 1.5 is cut to 1, skill 2 × 0.25 = 0.5 stays under its cap, and the total is their sum,
        // 1.5, which the view must show too.
        Assert.Equal((1m, 0.5m, 1.5m), (model.MembershipCurrentLectionLevelCashback, model.MembershipCurrentSkillLevelCashback, model.MembershipCurrentLevelCashback));
        Assert.Equal(1.5m, view.MembershipCurrentCashback);
        Assert.Equal(("um1", 3, 2), (view.Id, view.LectionLevel, view.SkillLevel));
        // Balance is credit less debit: 150 − 40 = 110.
        Assert.Equal(110m, view.Balance!.CurrentBalance);
        Assert.Equal(2, view.Assets.Count);
        var (active, suspended) = (view.Assets.First(), view.Assets.Last());
        Assert.Equal(("Bot", Now - 60, true, false, true), (active.Asset.Title, active.StartTimestamp, active.IsActive, active.IsSuspended, active.IsInUse));
        Assert.Equal(("unpaid", false, true, false), (suspended.SuspendReason, suspended.IsActive, suspended.IsSuspended, suspended.IsInUse));
    }

    [Fact]
    public void CashbackIsFlooredAtZeroAndCappedAtTheBottomStepOnModelAndView()
    {
        var unset = UserMembership(-1, -1);
        var capped = UserMembership(10, 10);
        var lectionOnly = UserMembership(1, 0);

        // Level −1 would give −0.5 and −0.25, which are floored to zero.
        Assert.Equal((0m, 0m, 0m), (unset.MembershipCurrentLectionLevelCashback, unset.MembershipCurrentSkillLevelCashback, ViewOf(unset).MembershipCurrentCashback));
        // Level 10 gives 5 and 2.5, each cut to its bottom step of 1, so the total is 2.
        Assert.Equal((1m, 1m, 2m), (capped.MembershipCurrentLectionLevelCashback, capped.MembershipCurrentSkillLevelCashback, ViewOf(capped).MembershipCurrentCashback));
        // Skill level 0 adds nothing, so the total is the lection part alone, 1 × 0.5.
        Assert.Equal((0.5m, 0.5m), (lectionOnly.MembershipCurrentLevelCashback, ViewOf(lectionOnly).MembershipCurrentCashback));
    }

    [Fact]
    public void CashbackWithoutTheMembershipLoadedThrows()
    {
        var model = new UserMembershipModel { LectionLevel = 1, SkillLevel = 1 };

        Assert.Throws<InvalidOperationException>(() => model.MembershipCurrentLectionLevelCashback);
        Assert.Throws<InvalidOperationException>(() => model.MembershipCurrentSkillLevelCashback);
        Assert.Throws<InvalidOperationException>(() => model.MembershipCurrentLevelCashback);
        // The model reports a missing membership with InvalidOperationException, but the mapped
        // view fails with NullReferenceException, so the membership must be loaded before either
        // path is read.
        Assert.Throws<NullReferenceException>(() => Mapping.Mapper.Map<UserMembershipViewModel>(model).MembershipCurrentCashback);
    }

    [Fact]
    public void BalanceAndTransactionAmountsAreCreditLessDebit()
    {
        // A debit larger than the credit gives a negative result, 30 − 40 = −10; a transaction's
        // Value follows the same rule.
        Assert.Equal(-10m, new UserMembershipBalanceModel { Credit = 30, Debit = 40 }.CurrentBalance);
        Assert.Equal(-25m, new UserMembershipTransactionModel { Credit = 0, Debit = 25 }.Value);
        var transaction = Mapping.Mapper.Map<UserMembershipTransactionViewModel>(new UserMembershipTransactionModel { Credit = 12.5m, Debit = 2.5m, From = "u1" });
        Assert.Equal((10m, "u1"), (transaction.Value, transaction.From));
    }
}
