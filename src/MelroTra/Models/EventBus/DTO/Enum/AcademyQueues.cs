/*
 * Four queue identifiers with implicit values 0 to 3 and no serialization attributes.
 */
namespace MelroTra.Models.EventBus.DTO.Enum
{
   public enum AcademyQueues
   {
      SIGN_RESOURCE,
      GET_USER_MEMBERSHIP_BY_USER_ID,
      PUBLISH_ANALYSIS,
      PUBLISH_ANALYSIS_TRADE
   }
}
