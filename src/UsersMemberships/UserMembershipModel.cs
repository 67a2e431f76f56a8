/*
 * A user's membership in a programme, with its billing times, lection and skill levels, balance,
 * orders, assets and history. The cashback properties combine those levels with step and cap
 * values from the linked Membership, so that navigation must be loaded before any of them is read.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Membership;
using MelroTra.Models.Academy.Programme;

namespace MelroTra.Models.Academy.UsersMemberships
{
    public class UserMembershipModel : BaseModel
    {
        public string UserId { get; set; }
        public string ProgrammeId { get; set; }
        public ProgrammeModel Programme { get; set; }
        public string MembershipId { get; set; }
        public MembershipModel Membership { get; set; }
        public long StartTimestamp { get; set; }
        public long NextChargeTimestamp { get; set; }

        public int LectionLevel { get; set; }

        
        public int SkillLevel { get; set; }
        
        public string UserMembershipBalanceId { get; set; }
        public UserMembershipBalanceModel UserMembershipBalance { get; set; }
        
        public ICollection<UserMembershipOrderModel> UserMembershipOrders { get; set; } = new List<UserMembershipOrderModel>();
        
        public ICollection<UserMembershipAssetModel> UserMembershipAssets { get; set; } = new List<UserMembershipAssetModel>();

        public ICollection<UserMembershipHistoryModel> MembershipHistory { get; set; } = new List<UserMembershipHistoryModel>();
        //Computed Properties
        public decimal MembershipCurrentLectionLevelCashback 
        {
            get
            {
                // Throws instead of returning zero when the Membership navigation was not loaded.
                // MembershipCurrentLevelCashback reaches this check first through its lection
                // part.
                if (this.Membership == null)
                {
                    throw new InvalidOperationException("Membership data is missing.");
                }

                decimal membershipCurrentLevelCashback;

                // Level times step, floored at zero. Level 3 with step 2 gives 6, and a negative
                // level gives 0.
                membershipCurrentLevelCashback = Math.Max(0, this.LectionLevel * this.Membership.LectionCashbackStep);

                // The product is then capped, so with LectionBottomCashbackStep 5 the 6 above
                // becomes 5.
                if (membershipCurrentLevelCashback > Membership.LectionBottomCashbackStep)
                {
                    membershipCurrentLevelCashback = Membership.LectionBottomCashbackStep;
                }
                
                return membershipCurrentLevelCashback;
            }
        }
        
        public decimal MembershipCurrentSkillLevelCashback 
        {
            get
            {
                if (this.Membership == null)
                {
                    throw new InvalidOperationException("Membership data is missing.");
                }

                decimal membershipCurrentLevelCashback;

                // The skill part follows the same rule: level 4 with step 1 gives 4 before the
                // SkillBottomCashbackStep cap.
                membershipCurrentLevelCashback = Math.Max(0, this.SkillLevel * this.Membership.SkillCashbackStep);

                if (membershipCurrentLevelCashback > Membership.SkillBottomCashbackStep)
                {
                    membershipCurrentLevelCashback = Membership.SkillBottomCashbackStep;
                }
                
                return membershipCurrentLevelCashback;
            }
        }
        
        public decimal MembershipCurrentLevelCashback 
        {
            get
            {
                // Sum of both capped parts, so 5 from lection plus 4 from skill gives 9. It throws
                // if Membership is missing.
                return this.MembershipCurrentLectionLevelCashback + this.MembershipCurrentSkillLevelCashback;
            }
        }
    }
}
