/*
 * Helpers that run an action over a sequence, test it for emptiness or join it into text.
 */
using System.Collections.Frozen;

namespace Galvaza.Shared.Generic;

public static class CollectionHelper
{
    /// <summary>
    /// Here and below, T is not inferred from the constraint, so callers give both type arguments;
    /// ForEach hands back the same collection for chaining.
    /// </summary>
    public static TCollection ForEach<TCollection, T>(this TCollection data, Action<T> action) where TCollection : IEnumerable<T>
    {
        foreach (T element in data)
            action(element);
        return data;
    }
    
    public static bool IsEmpty<TCollection, T>(this TCollection data) where TCollection : IEnumerable<T> => !data.Any();
    
    public static string Join<TCollection, T>(this TCollection data, string separator = ", ") where TCollection : IEnumerable<T> => string.Join(separator, data);
}
