/*
 * Input for a credit amount, with an optional programme id.
 */
namespace MelroTra.Models.Academy.UsersMemberships.DTO.Input
{
    public class UserMembershipTransactionInputModel
    {
        public string? ProgrammeId { get; set; }
        public decimal CreditsAmount { get; set; }
    }
}
