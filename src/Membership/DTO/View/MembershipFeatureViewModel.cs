
/*
 * One feature of a membership as shown in views, with its level.
 */
namespace MelroTra.Models.Academy.Membership.DTO.View;

public class MembershipFeatureViewModel 
{
    public FeatureViewModel Feature { get; set; }

    public int Level { get; set; }
}
