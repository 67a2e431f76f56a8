/*
 * Payment order tied to a user membership. It holds an optional token and order id, the order
 * state, and a count of charge attempts.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Finance.Revolut.DTO.Enum;

namespace MelroTra.Models.Academy.UsersMemberships
{
    public class UserMembershipOrderModel: BaseAcademyModel
    {
        public string? Token { get; set; }
        public string? OrderId { get; set; }

        public OrderStateEnum OrderState { get; set; }
        public int AttemptsToCharge { get; set; }

        public string UserMembershipId { get; set; }
        public UserMembershipModel UserMembership { get; set; }
    }
}
