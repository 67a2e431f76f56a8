/*
 * Returns the text of a membership level's Description attribute, or the member name when the
 * attribute is absent.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace MelroTra.Models.Academy.Membership.DTO.Enum;

public static class MembershipLevelEnumExtension
{
    public static string GetDescription(this MembershipLevelEnum value)
    {
        // For an undefined value such as (MembershipLevelEnum)99, ToString gives "99" and GetField
        // returns null, so "99" is returned.
        var field = value.GetType().GetField(value.ToString());
        var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
        return attribute != null ? attribute.Description : value.ToString();
    }
}
