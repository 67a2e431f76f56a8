/*
 * Input entry that links a full feature view to a membership at a level.
 */
using MelroTra.Models.Academy.Membership.DTO.View;

namespace MelroTra.Models.Academy.Membership.DTO.Input;

public class MembershipFeatureInputModel
{
    public FeatureViewModel Feature { get; set; }

    public int Level { get; set; }
}
