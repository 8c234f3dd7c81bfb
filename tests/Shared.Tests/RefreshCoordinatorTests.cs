/*
 * Checks that RefreshCoordinator recovers after its busy callback throws: the first run fails with
 * that exception, and a later run still executes.
 */
using Shared.Common.Services;
using Xunit;

namespace Shared.Tests;

public class RefreshCoordinatorTests
{
    [Fact]
    public async Task A_failing_busy_signal_does_not_block_later_runs()
    {
        var failBusy = true;
        // The busy callback throws only when it is signalled true while failBusy is set.
        var coordinator = new RefreshCoordinator(_ => Task.CompletedTask, busy => failBusy && busy ? throw new InvalidOperationException() : Task.CompletedTask);
        await Assert.ThrowsAsync<InvalidOperationException>(() => coordinator.RunExclusiveAsync(_ => Task.CompletedTask, default));
        failBusy = false;

        var ran = false;
        var next = coordinator.RunExclusiveAsync(_ => { ran = true; return Task.CompletedTask; }, default);

        // Racing the run against a 5-second delay makes a stuck coordinator fail the test instead
        // of hanging it.
        Assert.Same(next, await Task.WhenAny(next, Task.Delay(5000)));
        Assert.True(ran);
    }
}
