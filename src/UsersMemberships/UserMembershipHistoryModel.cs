using MelroTra.Models.Academy.Base;

namespace MelroTra.Models.Academy.UsersMemberships
{
    /// <summary>
    /// One row per change to a membership's end date; rows are kept, not overwritten, so the
    /// history of extensions survives.
    /// </summary>
    public class UserMembershipHistoryModel : BaseModel
    {
        // Foreign key to UserMembershipModel
        public string UserMembershipId { get; set; }

        // Navigation property
        public UserMembershipModel UserMembership { get; set; }

        // End timestamp of the membership
        public long EndTimestamp { get; set; }

        // Reason for every updated (e.g. payment receipt/donation)
        public string Reason { get; set; }

        public UserMembershipHistoryModel()
        {
        }
    }
}
