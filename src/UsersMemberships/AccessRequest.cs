/*
 * Pairs an access token with a free-form metadata string.
 */
namespace MelroTra.Models.Academy.UsersMemberships
{
    public class AccessRequest
    {
        public string AccessToken { get; set; }
        public string Metadata { get; set; }
    }
}
