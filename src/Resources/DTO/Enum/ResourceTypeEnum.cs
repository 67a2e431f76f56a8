/*
 * Resource kinds numbered from 1, so the default value 0 matches no member.
 */
namespace MelroTra.Models.Academy.Resources.DTO.Enum
{
   public enum ResourceTypeEnum
   {
      Live = 1,
      Video = 2,
      Document = 3,
      External = 4
   }
}
