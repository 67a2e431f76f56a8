/*
 * Pairs a membership view with a finance order view in one object.
 */
using MelroTra.Models.Finance.UserFinanceData.DTO.View;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View;

public class UserMembershipUpdateViewModel
{
    public UserMembershipViewModel UserMembership { get; set; }
    
    public UserFinanceOrderViewModel Order { get; set; }
}
