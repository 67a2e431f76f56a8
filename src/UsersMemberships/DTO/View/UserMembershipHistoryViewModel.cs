using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UsersMemberships.DTO.View
{
    /// <summary>
    /// Carries the end timestamp and reason without the parent membership, so serialising it cannot
    /// loop back through the navigation property.
    /// </summary>
    public class UserMembershipHistoryViewModel : BaseModel
    {
        // End timestamp of the membership
        public long EndTimestamp { get; set; }

        // Reason for every updated (e.g. payment receipt/donation)
        public string Reason { get; set; }

        public UserMembershipHistoryViewModel()
        {
        }
    }
}
