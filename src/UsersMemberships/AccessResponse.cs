/*
 * Holds a validity flag and a user name as a reply.
 */
namespace MelroTra.Models.Academy.UsersMemberships
{
    public class AccessResponse
    {
        public bool Valid { get; set; }
        public string UserName { get; set; }
    }
}
