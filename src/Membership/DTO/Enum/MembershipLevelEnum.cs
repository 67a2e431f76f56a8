/*
 * Membership levels numbered 0 to 2 in declaration order, with title-case display names from
 * Description.
 */
using System.ComponentModel;

namespace MelroTra.Models.Academy.Membership.DTO.Enum
{
   public enum MembershipLevelEnum
   {
      [Description("Start")]
      START,
      [Description("Maverick")]
      MAVERICK,
      [Description("Evolution")]
      EVOLUTION
   }
}
