/*
 * Input for a membership on a programme, for a duration in months.
 */
namespace MelroTra.Models.Academy.UsersMemberships.DTO.Input
{
    public class UserMembershipInputModel
    {
        public string ProgrammeId { get; set; }
        public string MembershipId { get; set; }
        public int DurationInMonths { get; set; } = 0;
    }
}
