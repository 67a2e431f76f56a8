namespace MelroTra.Models.Finance.Revolut.DTO.Enum
{
   /// <summary>
   /// States a checkout order goes through, from creation to its final outcome.
   /// </summary>
   public enum OrderStateEnum
   {
      PENDING,
      PROCESSING,
      AUTHORISED,
      COMPLETED,
      CANCELLED,
      FAILED
   }
}
