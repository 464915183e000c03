namespace Galvaza.Shared.Generic;

public static class RandomHelper
{
    /// <summary>
    /// One shared, thread-safe instance is reused so that rapid calls do not repeat seeds.
    /// </summary>
    private static readonly Random Random = Random.Shared;

    /// <summary>
    /// Extension to create a range via Tuple: roll a d6
    /// var dice = (1, 6).Range().Roll();
    /// </summary>
    public static List<int> Range(this int end) => Range((0, end));
    /// <summary>
    /// Inclusive on both ends: (1, 6) gives 1..6, six items. If end is less than start - 1, the
    /// negative count throws.
    /// </summary>
    public static List<int> Range(this (int start, int end) range) => System.Linq.Enumerable.Range(range.start, range.end - range.start + 1).ToList();

    /// <summary>
    /// Extension to pick a random item: var name = names.Roll();
    /// </summary>
    public static T Roll<T>(this List<T> items) => items is not null ? items.ElementAt(Random.Next(items.Count)) : throw new ArgumentNullException(nameof(items));
}
