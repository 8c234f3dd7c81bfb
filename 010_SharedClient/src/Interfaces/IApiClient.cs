/*
 * Declares a client for an API hub, configured by domain, port and optional terminal id, with
 * connect, disconnect and reconnect calls, a settable token, and Connected and Disconnected
 * events.
 */
using Shared.Interfaces;

namespace Shared.Client.Interfaces;

public interface IApiClient
{
    event Func<Task>? Connected;
    event Func<Task>? Disconnected;

    string Domain { get; }
    int Port { get; }
    Guid? TerminalId { get; }

    IApiHub Hub { get; }
    bool IsConnected { get; }
    string Token { get; set; }

    Task InitAsync(string domain, int port, Guid? terminalId);

    Task ConnectAsync(bool force = false);

    Task DisconnectAsync();

    Task ReconnectAsync();

    Task<bool> TryConnectAsync(bool force = false);

    void StartReconnectionTask();
}
