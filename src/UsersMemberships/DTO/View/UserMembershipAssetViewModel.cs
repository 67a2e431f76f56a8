/*
 * View of a membership's asset grant with its dates, suspension data, metadata and token. The
 * three flags at the end are derived on every read and are not stored.
 */
using MelroTra.Models.Academy.Assets;
namespace MelroTra.Models.Academy.UsersMemberships.DTO.View
{
    public class UserMembershipAssetViewModel
    {
        public AssetViewModel Asset { get; set; }
        public long StartTimestamp { get; set; }
        
        public long NextChargeTimestamp { get; set; }
        
        
        public long SuspendTimestamp { get; set; }
        public string? SuspendReason { get; set; }
        
        public string? Metadata { get; set; }
        
        public string? AccessToken { get; set; }
        
        //computed properties
        public bool IsSuspended => SuspendTimestamp != 0;
        
        public bool IsInUse => !string.IsNullOrEmpty(Metadata);
        
        /// <summary>
        /// Reads the clock on each access, so the same object turns false once the current time
        /// reaches NextChargeTimestamp. Equal values already count as inactive.
        /// </summary>
        public bool IsActive => NextChargeTimestamp > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
