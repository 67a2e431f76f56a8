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
                    decimal MembershipCurrentLectionCashback = Math.Max(0, (Convert.ToDecimal(LectionLevel)) * Membership.LectionCashbackStep);
                    if (MembershipCurrentLectionCashback > Membership.LectionBottomCashbackStep)
                    {
                        MembershipCurrentLectionCashback = Membership.LectionBottomCashbackStep;
                    }
                    decimal MembershipCurrentSkillCashback = Math.Max(0, (Convert.ToDecimal(SkillLevel)) * Membership.SkillCashbackStep);
                    if (MembershipCurrentSkillCashback > Membership.SkillBottomCashbackStep)
                    {
                        MembershipCurrentSkillCashback = Membership.SkillBottomCashbackStep;
                    }
                    decimal currentCashback = MembershipCurrentLectionCashback + MembershipCurrentSkillCashback;
                    return currentCashback;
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
