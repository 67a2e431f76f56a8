/*
 * Join row linking a user membership to an asset. It also holds the user's id, the start and
 * next-charge times, suspension data, metadata and an access token.
 */
using MelroTra.Models.Academy.Assets;

namespace MelroTra.Models.Academy.UsersMemberships
{
    public class UserMembershipAssetModel
    {
        public string UserMembershipId { get; set; }
        public UserMembershipModel UserMembership { get; set; }

        public string AssetId { get; set; }
        public AssetModel Asset { get; set; }
        
        public string UserId { get; set; }
        
        public long StartTimestamp { get; set; }
        
        public long NextChargeTimestamp { get; set; }
        
        public long SuspendTimestamp { get; set; }
        public string? SuspendReason { get; set; }
        
        public string? Metadata { get; set; }
        
        public string? AccessToken { get; set; }
        
        //computed properties
        public bool IsSuspended => SuspendTimestamp != 0;
        
        /// <summary>
        /// Any non-empty Metadata marks the asset as in use; null and empty both count as unused.
        /// </summary>
        public bool IsInUse => !string.IsNullOrEmpty(Metadata);
        
        /// <summary>
        /// Compared against the current Unix time in seconds, so NextChargeTimestamp is read as
        /// seconds.
        /// </summary>
        public bool IsActive => NextChargeTimestamp > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
