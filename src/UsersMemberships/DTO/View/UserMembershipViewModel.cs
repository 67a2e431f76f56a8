using System;
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Membership.DTO.View;
using MelroTra.Models.Academy.Programme.DTO;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View
{
    public class UserMembershipViewModel: BaseModel
    {
        public ProgrammeViewModel Programme { get; set; }
        public MembershipViewModel Membership { get; set; }
        public long StartTimestamp { get; set; }
        public long NextChargeTimestamp { get; set; }
        public int LectionLevel { get; set; }
        public int SkillLevel { get; set; }
        public UserMembershipBalanceViewModel? Balance { get; set; }
        /// <summary>
        /// Cashback is the lection part plus the skill part, each floored at 0 and capped at its own
        /// "bottom" step, as on UserMembershipModel.
        /// Example: LectionLevel 3 with step 0.5 gives 1.5, cut to 1 if LectionBottomCashbackStep
        /// is 1; SkillLevel 2 with step 0.25 gives 0.5, so the total is 1.5.
        /// </summary>
        public decimal MembershipCurrentCashback {
            get
            {
                try
                {
                    // Membership must be loaded, or reading this property throws. A negative
                    // level, such as the database default of -1, gives a part of 0.
                    decimal membershipCurrentLectionCashback = Math.Max(0, LectionLevel * Membership.LectionCashbackStep);
                    if (membershipCurrentLectionCashback > Membership.LectionBottomCashbackStep)
                    {
                        membershipCurrentLectionCashback = Membership.LectionBottomCashbackStep;
                    }
                    decimal membershipCurrentSkillCashback = Math.Max(0, SkillLevel * Membership.SkillCashbackStep);
                    if (membershipCurrentSkillCashback > Membership.SkillBottomCashbackStep)
                    {
                        membershipCurrentSkillCashback = Membership.SkillBottomCashbackStep;
                    }
                    return membershipCurrentLectionCashback + membershipCurrentSkillCashback;
                }
                catch (Exception)
                {
                    // Rethrows unchanged, so callers see the original exception and stack.
                    throw;
                }
            }
        }


        public ICollection<UserMembershipAssetViewModel> Assets { get; set; } = new List<UserMembershipAssetViewModel>();

        public ICollection<UserMembershipOrderViewModel> UserMembershipOrders { get; set; } = new List<UserMembershipOrderViewModel>();

    }
}
