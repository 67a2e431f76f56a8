/*
 * Join entity between a membership and a feature, keyed by both ids, holding the Level stored for
 * that pairing.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Membership.DTO.View;

namespace MelroTra.Models.Academy.Membership;

public class MembershipFeatureModel
{
    public string MembershipId { get; set; }
    public MembershipModel Membership { get; set; }

    public string FeatureId { get; set; }
    public FeatureModel Feature { get; set; }

    public int Level { get; set; }
}
