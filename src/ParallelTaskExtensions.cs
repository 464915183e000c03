/*
 * Runs an async function over each item with bounded concurrency through Parallel.ForEachAsync,
 * gathers results in a concurrent bag, and returns them as a list once every item is done; faults
 * and cancellation from the loop surface through the returned task.
 */
using System.Collections.Concurrent;

namespace Galvaza.Shared.Generic;

public static class ParallelTaskExtensions
{
    public static Task<List<TResult>> ProcessInParallelAsync<T, TResult>(this IEnumerable<T> items,
                                                                         Func<T, CancellationToken, ValueTask<TResult>> taskFunc,
                                                                         int maxDegreeOfParallelism = -1,
                                                                         CancellationToken cancellationToken = default)
    {
        // Zero or negative means one worker per processor, e.g. the default -1 on an 8-core
        // machine gives 8.
        var options = new ParallelOptions
                      {
                          MaxDegreeOfParallelism = maxDegreeOfParallelism <= 0
                                                       ? Environment.ProcessorCount
                                                       : maxDegreeOfParallelism,
                          CancellationToken = cancellationToken
                      };
        
        // Items finish in any order, so the results do not follow input order.
        ConcurrentBag<TResult> results = [];

        return Parallel
              .ForEachAsync(items,
                            options,
                            async (item, ct) =>
                            {
                                results.Add(await taskFunc(item, ct));
                            })
              .ContinueWith(task =>
                            {
                                // Rethrows the loop's first fault or its cancellation.
                                task.GetAwaiter().GetResult();
                                // Reached only after the loop succeeded, when no more adds can
                                // occur.
                                return results.ToList();
                            },
                            cancellationToken);
    }
}
