/*
 * Automatic-reconnect policy that always waits five seconds and never stops.
 */
using Microsoft.AspNetCore.SignalR.Client;

namespace Shared.Client.Network;

internal class RetryPolicy : IRetryPolicy
{
    public TimeSpan? NextRetryDelay(RetryContext retryContext) => TimeSpan.FromSeconds(5);
}
