/*
 * Asset providers, numbered from 0, with lowercase names given by EnumMember.
 */
using System.Runtime.Serialization;

namespace MelroTra.Models.Academy.Assets.DTO.Enums
{
   public enum AssetProvider
   {
      [EnumMember(Value = "discord")]
      DISCORD,

      [EnumMember(Value = "dukascopy")]
      DUKASCOPY,
   }
}
