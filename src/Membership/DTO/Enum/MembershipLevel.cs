/*
 * Three membership tiers, implicitly numbered Base 0, Pro 1, Max 2.
 */
namespace MelroTra.Models.Academy.Membership.DTO.Enum
{
    public enum MembershipLevel
    {
        Base,
        Pro,
        Max
    }
}
