/*
 * Kinds of task, numbered from 1, with snake_case names for serializers that read EnumMember.
 */
using System.Runtime.Serialization;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.Enum
{
   public enum TaskTypeEnum
   {
      [EnumMember(Value = "close_question")]
      CloseQuestion = 1,

      [EnumMember(Value = "open_question")]
      OpenQuestion = 2,

      [EnumMember(Value = "hands_on")]
      HandsOn = 3,
   }
}
