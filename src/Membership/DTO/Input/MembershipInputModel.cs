/*
 * Input for creating or editing a membership. It mirrors the entity's text, price, credit and
 * cashback fields but carries the level as a plain int rather than the enum. The membership map
 * ignores its MembershipFeatures list, so those entries must be turned into join rows separately.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Membership.DTO.Enum;

namespace MelroTra.Models.Academy.Membership.DTO.Input;

public class MembershipInputModel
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
    public List<MembershipFeatureInputModel> MembershipFeatures { get; set; } = [];
}
