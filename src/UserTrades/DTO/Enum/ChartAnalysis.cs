/*
 * Declares status enums for analyses and trade orders. Each member carries its own uppercase name
 * three times: as Description for display, as JsonPropertyName, and as EnumMember for serializers
 * that read it. Numeric values are implicit and follow declaration order from 0.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace MelroTra.Models.Academy.UserTrades.DTO.Enum
{
   /// <summary>
   /// PUBLISHED is 0 and ARCHIVED is 3. Reordering or inserting members changes these numbers
   /// wherever statuses are stored as integers.
   /// </summary>
   public enum AnalysisStatus
   {
      [Description("PUBLISHED")]
      [JsonPropertyName("PUBLISHED")]
      [EnumMember(Value = "PUBLISHED")]
      PUBLISHED,
      [Description("EXECUTED")]
      [JsonPropertyName("EXECUTED")]
      [EnumMember(Value = "EXECUTED")]
      EXECUTED,

      [Description("CLOSED")]
      [JsonPropertyName("CLOSED")]
      [EnumMember(Value = "CLOSED")]
      CLOSED,

      [Description("ARCHIVED")]
      [JsonPropertyName("ARCHIVED")]
      [EnumMember(Value = "ARCHIVED")]
      ARCHIVED,
   }

   /// <summary>
   /// CLOSED is 3 here but 2 in AnalysisStatus, so a numeric cast between the two enums gives the
   /// wrong status.
   /// </summary>
   public enum TradeOrderStatus
   {
      [Description("CREATED")]
      [JsonPropertyName("CREATED")]
      [EnumMember(Value = "CREATED")]
      CREATED,

      [Description("OPENED")]
      [JsonPropertyName("OPENED")]
      [EnumMember(Value = "OPENED")]
      OPENED,

      [Description("FILLED")]
      [JsonPropertyName("FILLED")]
      [EnumMember(Value = "FILLED")]
      FILLED,

      [Description("CLOSED")]
      [JsonPropertyName("CLOSED")]
      [EnumMember(Value = "CLOSED")]
      CLOSED,

      [Description("CANCELED")]
      [JsonPropertyName("CANCELED")]
      [EnumMember(Value = "CANCELED")]
      CANCELED,
   }
}
