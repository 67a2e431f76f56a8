/*
 * Entity for a membership tier. It holds text, a MembershipLevelEnum level, and required decimal
 * pricing, credit and cashback settings stored with precision 18,2. Its three collections hold
 * join rows to features, programmes and users, and each starts empty. Deleting a membership
 * cascades to its MembershipFeatures rows.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.UsersMemberships;

namespace MelroTra.Models.Academy.Membership;

public class MembershipModel : BaseAcademyModel
{
    public string Teaser { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Stored here as the enum, while the input and view models carry it as an int.
    /// </summary>
    public MembershipLevelEnum MembershipLevel { get; set; }
    public decimal MonthlyPrice { get; set; }
    public decimal BottomMonthlyPrice { get; set; }
    public decimal CreditsPerMonth { get; set; }
    public decimal CreditPrice { get; set; }
    public decimal LectionCashbackStep { get; set; }
    public decimal LectionBottomCashbackStep { get; set; }
    public decimal SkillCashbackStep { get; set; }
    public decimal SkillBottomCashbackStep { get; set; }

    // Navigation properties
    public ICollection<MembershipFeatureModel> MembershipFeatures { get; set; } = [];
    public ICollection<ProgrammeMembershipModel> ProgrammeMemberships { get; set; } = [];
    public ICollection<UserMembershipModel> UserMemberships { get; set; } = [];
}
