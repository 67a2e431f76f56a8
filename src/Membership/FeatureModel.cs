/*
 * Entity for a feature that memberships can include. Its MembershipFeatures collection holds the
 * join rows and starts empty, and those rows are cascade-deleted with the feature.
 */
using System.Collections.Generic;
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Academy.Membership.DTO.Enum;
using MelroTra.Models.Academy.Programme;
using MelroTra.Models.Academy.UsersMemberships;

namespace MelroTra.Models.Academy.Membership;

public class FeatureModel : BaseAcademyModel
{
    public string Title { get; set; }
    public string Description { get; set; }

    // Navigation properties
    public ICollection<MembershipFeatureModel> MembershipFeatures { get; set; } = [];
}
