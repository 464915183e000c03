/*
 * Reflection-based enum helpers: they read Description or EnumMember attributes off the field
 * named by a value, falling back to the name, and test, split and parse flag values.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;

namespace Galvaza.Shared.Generic;

public static class EnumHelper
{
    /// <summary>
    /// A combined or undefined value matches no field, so its ToString text is returned.
    /// </summary>
    public static string GetDescription<TEnum>(this TEnum value) where TEnum : struct, Enum => value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();

    public static string GetMemberValue<TEnum>(this TEnum value) where TEnum : struct, Enum => value.GetType().GetField(value.ToString())?.GetCustomAttribute<EnumMemberAttribute>()?.Value ?? value.ToString();

    /// <summary>
    /// Nonzero with more than one bit set: 6 &amp; 5 = 4, so 6 is composite; 4 &amp; 3 = 0, so 4 is
    /// a single flag.
    /// </summary>
    public static bool IsComposite<TEnum>(this TEnum value) where TEnum : struct, Enum => !EqualityComparer<TEnum>.Default.Equals(value, default)
                                                                                        && (Convert.ToInt64(value) & (Convert.ToInt64(value) - 1)) != 0;

    public static bool Is<TEnum>(this TEnum value, TEnum flag) where TEnum : struct, Enum => value.HasFlag(flag);

    /// <summary>
    /// HasFlag is true for a zero flag, so any zero-valued member is always included.
    /// </summary>
    public static IEnumerable<TEnum> GetFlags<TEnum>(this TEnum value) where TEnum : struct, Enum => Enum.GetValues<TEnum>().Where(flag => value.HasFlag(flag));

    public static TEnum Parse<TEnum>(string name, bool ignoreCase = true) where TEnum : struct, Enum => Enum.Parse<TEnum>(name, ignoreCase);

    /// <summary>
    /// Returns null instead of throwing when the name does not parse.
    /// </summary>
    public static TEnum? TryParse<TEnum>(string name, bool ignoreCase = true) where TEnum : struct, Enum => Enum.TryParse(name, ignoreCase, out TEnum result)
                                                                                                                 ? result
                                                                                                                 : null;

    public static IEnumerable<string> GetAllDescriptions<TEnum>() where TEnum : struct, Enum => Enum.GetValues<TEnum>().Select(GetDescription);
}
