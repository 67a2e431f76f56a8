/*
 * Read shape of a membership, with the same scalar fields as the entity and the level as an int.
 * The entity map skips MembershipFeatures in both directions, so this list stays empty unless it
 * is filled from the join rows.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.Membership.DTO.View;

public class MembershipViewModel : BaseAcademyModel
{
    public string Teaser { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Int representation (for more convenient labels showing in Joomla admin area)
    /// </summary>
    public int MembershipLevel { get; set; }
    public decimal MonthlyPrice { get; set; }
    public decimal BottomMonthlyPrice { get; set; }
    public decimal CreditsPerMonth { get; set; }
    public decimal CreditPrice { get; set; }
    public decimal LectionCashbackStep { get; set; }
    public decimal LectionBottomCashbackStep { get; set; }
    public decimal SkillCashbackStep { get; set; }
    public decimal SkillBottomCashbackStep { get; set; }

    // Navigation properties
    public List<MembershipFeatureViewModel> MembershipFeatures { get; set; } = [];
}
