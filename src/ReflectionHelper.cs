namespace Galvaza.Shared.Generic;

using System.Reflection;

/// <summary>
/// Every lookup uses the runtime type of data, not T, and a null data throws.
/// </summary>
public static class ReflectionHelper
{
    // Strongly typed attribute retrieval
    public static TAttr? GetAttribute<T, TAttr>(this T data, bool inherit = true)
        where TAttr : Attribute => data!.GetType().GetCustomAttribute<TAttr>(inherit);

    // Check if the instance's type has an attribute
    public static bool HasAttribute<T, TAttr>(this T data)
        where TAttr : Attribute => data!.GetType().IsDefined(typeof(TAttr), inherit: true);

    // Safe dynamic property access without pre-knowledge of shape
    public static object? GetPropertyValue<T>(this T data, string propertyName)
    {
        // Looks up public instance or static properties by exact name; an unknown name returns
        // null rather than throwing.
        return data!.GetType().GetProperty(propertyName)?.GetValue(data);
    }
}
