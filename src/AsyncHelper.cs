/*
 * Task helpers that bound a wait with a timeout, transform a result once it arrives, and run a
 * task unawaited while still reporting its faults; WithTimeoutMinutes funnels into WithTimeout.
 */
namespace Galvaza.Shared.Generic;

public static class AsyncHelper
{
    /// <summary>
    /// For example, 2 minutes becomes a 120-second timeout, reported as "timed out after 120s".
    /// </summary>
    public static async Task<T> WithTimeoutMinutes<T>(this Task<T> task, int minutes) => await task.WithTimeout(TimeSpan.FromMinutes(minutes));
    
    public static async Task<T> WithTimeout<T>(this Task<T> task, TimeSpan timeout)
    {
        using CancellationTokenSource cts = new(timeout);
        try
        {
            // WaitAsync only stops the waiting; the underlying task keeps running after the
            // timeout.
            return await task.WaitAsync(cts.Token);
        }
        catch (OperationCanceledException) when (cts.IsCancellationRequested)
        {
            // Converts the timeout's cancellation into a TimeoutException, so callers see a timeout;
            // the task's own cancellation passes through.
            throw new TimeoutException($"The operation timed out after {timeout.TotalSeconds}s.");
        }
    }

    public static async Task<TResult> Map<T, TResult>(this Task<T> task, Func<T, TResult> selector)
    {
        return selector(await task);
    }

    /// <summary>
    /// The continuation runs only when the task faults, and the callback gets the flattened
    /// AggregateException; with no callback the fault is dropped.
    /// </summary>
    public static void SafeForget(this Task task, Action<Exception>? onException = null) => task.ContinueWith(t =>
                                                                                                               {
                                                                                                                   if (t is { IsFaulted: true, Exception: not null })
                                                                                                                       onException?.Invoke(t.Exception.Flatten());
                                                                                                               },
                                                                                                               TaskContinuationOptions.OnlyOnFaulted);
}
