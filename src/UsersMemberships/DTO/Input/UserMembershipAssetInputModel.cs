/*
 * Input for adding an asset to a user membership for a number of months.
 */
namespace MelroTra.Models.Academy.UsersMemberships.DTO.Input
{
    public class UserMembershipAssetInputModel
    {
        public string? ProgrammeId { get; set; }
        public string AssetId { get; set; }
        public int ForMonths { get; set; }

        public UserMembershipAssetInputModel()
        {

        }

    }
}
