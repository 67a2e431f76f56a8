/*
 * Turns a task type value into the text of its EnumMember attribute, and uses the plain member
 * name when that attribute is absent.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace MelroTra.Models.Academy.AcademyTasks.DTO.Enum;

public static class TaskTypeEnumExtensions
{
    public static string GetEnumMemberValue(this TaskTypeEnum enumValue)
    {
        // A value with no matching named member has no field, so field is null and the ToString
        // text is returned.
        var field = enumValue.GetType().GetField(enumValue.ToString());
        var attribute = field?.GetCustomAttribute<EnumMemberAttribute>();
        return attribute?.Value ?? enumValue.ToString();
    }
}
