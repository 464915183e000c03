/*
 * Checks the app-level facts and the task helpers: project root and temp path locations, assembly
 * lookup by name prefix, and the task extensions for timeouts, mapping, error handling without
 * awaiting, and bounded parallel processing. The timeout and failure paths are forced with a task
 * that never completes, a faulted task and a task that is already cancelled.
 */
namespace Galvaza.Shared.Generic.Tests;

public class AppAndTaskTests
{
    [Fact]
    public void AppFactsPointAtTheProjectAndItsAssemblies()
    {
        Assert.True(File.Exists(Path.Combine(ProjectExtensions.ProjectRoot, "ProjectExtensions.cs")));
        Assert.StartsWith(Path.GetTempPath(), AppDomain.AppTempPath);
        // The prefix's casing differs from the namespace, so the test expects assembly matching to
        // ignore case.
        Assert.Contains(typeof(ProjectExtensions).Assembly, AppDomain.CurrentDomain.GetProjectAssemblies("GALVAZA.shared"));
        Assert.Empty(AppDomain.CurrentDomain.GetProjectAssemblies("No.Such.Prefix"));
    }

    [Fact]
    public async Task WithTimeoutReturnsTheResultOrThrowsTimeout()
    {
        Assert.Equal(5, await Task.FromResult(5).WithTimeout(TimeSpan.FromSeconds(5)));
        // A TaskCompletionSource that is never completed yields a task that cannot finish, so only
        // the 50 ms timeout can end the wait.
        await Assert.ThrowsAsync<TimeoutException>(() => new TaskCompletionSource<int>().Task.WithTimeout(TimeSpan.FromMilliseconds(50)));
        // An already-cancelled task is expected to surface its own cancellation rather than be
        // reported as a timeout.
        await Assert.ThrowsAsync<TaskCanceledException>(() => Task.FromCanceled<int>(new CancellationToken(true)).WithTimeout(TimeSpan.FromSeconds(5)));
    }

    [Fact]
    public async Task MapAndSafeForgetHandOnTheTaskOutcome()
    {
        Assert.Equal(42, await Task.FromResult(21).Map(x => x * 2));

        TaskCompletionSource<Exception> caught = new();
        // Task.FromException wraps the aggregate in another AggregateException, so the handler is
        // expected to receive a flattened one holding the InvalidOperationException directly.
        Task.FromException(new AggregateException(new InvalidOperationException())).SafeForget(caught.SetResult);
        // The timeout makes the test fail instead of hanging if the handler is never called.
        var flattened = Assert.IsType<AggregateException>(await caught.Task.WithTimeout(TimeSpan.FromSeconds(5)));
        Assert.IsType<InvalidOperationException>(Assert.Single(flattened.InnerExceptions));
    }

    [Fact]
    public async Task ProcessInParallelReturnsOneResultPerItem()
    {
        int[] items = [1, 2, 3, 4, 5];
        Func<int, CancellationToken, ValueTask<int>> times10 = (x, _) => ValueTask.FromResult(x * 10);

        // Results are sorted before comparing because parallel completion order is not fixed; the
        // second call uses the default degree of parallelism.
        Assert.Equal([10, 20, 30, 40, 50], (await items.ProcessInParallelAsync(times10, 2)).Order());
        Assert.Equal([10, 20, 30, 40, 50], (await items.ProcessInParallelAsync(times10)).Order());
        // An exception thrown for one item, here item 3, is expected to surface from the whole
        // call.
        await Assert.ThrowsAsync<InvalidOperationException>(() => items.ProcessInParallelAsync<int, int>((x, _) => x == 3 ? throw new InvalidOperationException() : ValueTask.FromResult(x)));
    }
}
