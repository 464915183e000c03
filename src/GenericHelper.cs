/*
 * Fluent extensions on any value: run side effects and return the value for chaining, throw on
 * null, branch or map, and convert to JSON, clone or cast.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Galvaza.Shared.Generic;

public static class GenericHelper
{
    public static T Do<T>(this T data, Action<T> action)
    {
        action(data);
        return data;
    }

    public static T Do<T>(this T data, Action action)
    {
        action();
        return data;
    }

    /// <summary>
    /// The caller attributes are filled in by the compiler, so the message names the calling
    /// member, file and line.
    /// </summary>
    public static T Check<T>(this T data, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int callerLineNumber = 0) => data ?? throw new GenericException($"The {typeof(T)} {nameof(data)} is null in \"{memberName}\" at \"{filePath}\":{callerLineNumber}.");

    public static T If<T>(this T data, [NotNullWhen(true)] Predicate<T> condition, Action<T> action)
    {
        // Null data skips both the condition and the action, and the value is returned unchanged.
        if (data != null && condition(data))
            action(data);
        return data;
    }

    public static TResult MapIf<T, TResult>(this T data, Func<T, bool> predicate, Func<T, TResult> onTrue, Func<T, TResult> onFalse) => !predicate(data) ? onFalse(data) : onTrue(data);

    /// <summary>
    /// The fallback runs only when data is null.
    /// </summary>
    public static T OrElse<T>(this T data, Func<T> fallback) => data ?? fallback();

    public static T Tap<T>(this T data, Action<T> action)
    {
        if (data != null)
            action(data);
        return data;
    }

    public static TResult Map<T, TResult>(this T data, Func<T, TResult> selector) => selector(data);

    /// <summary>
    /// Uses default equality, so a null data matches a null among the values.
    /// </summary>
    public static bool In<T>(this T data, params T[] values) => values.Contains(data);

    public static string ToJson<T>(this T data, JsonSerializerOptions? options = null) => JsonSerializer.Serialize(data, options);

    /// <summary>
    /// A JSON round trip: only what the serializer writes and reads back survives, such as public
    /// properties with default options.
    /// </summary>
    public static T? DeepClone<T>(this T data) => data is null
                                                      ? default
                                                      : JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(data));

    public static TTarget? As<T, TTarget>(this T data) where TTarget : class => data as TTarget;

    public static bool Is<T, TTarget>(this T data) => data is TTarget;
}
