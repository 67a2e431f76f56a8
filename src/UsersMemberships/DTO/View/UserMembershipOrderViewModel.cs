/*
 * View of a membership payment order: an optional order id and token, its state, and how many
 * charge attempts were made.
 */
using MelroTra.Models.Academy.Base;
using MelroTra.Models.Finance.Revolut.DTO.Enum;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View;

public class UserMembershipOrderViewModel : BaseAcademyModel
{
    public string? OrderId { get; set; }
    public string? Token { get; set; }

    public OrderStateEnum OrderState { get; set; }
    public int AttemptsToCharge { get; set; }
}
