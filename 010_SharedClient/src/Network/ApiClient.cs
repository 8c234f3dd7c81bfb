/*
 * Owns a SignalR hub connection over WebSockets and MessagePack and exposes a typed server proxy
 * as Hub. It forwards the connection's lifecycle to its own Connected and Disconnected events.
 * InitAsync must run before any connect or disconnect call; those throw InvalidOperationException
 * otherwise. Incoming server calls are routed to the IApiHubClient resolved from the service
 * locator. A background loop can retry connecting every five seconds until a connection succeeds.
 */
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using Nerdbank.MessagePack;
using Nerdbank.MessagePack.SignalR;
using Shared.Client.Proxies;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.MessagePack;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using System.Web;

namespace Shared.Client.Network;

public class ApiClient : IApiClient
{
    /// <summary>
    /// Replaced on each StartReconnectionTask call; the old source is disposed under _lock.
    /// </summary>
    private CancellationTokenSource _cts = new();
    private readonly object _lock = new();

    public string Token { get; set; } = null!;
    public string Domain { get; private set; } = string.Empty;
    public int Port { get; private set; }
    public Guid? TerminalId { get; private set; }
    public IApiHub Hub { get; private set; } = null!;

    private HubConnection? _connection;
    /// <summary>
    /// Guards against starting a second background reconnect loop; cleared when the loop exits.
    /// </summary>
    private bool _isReconnecting;

    public event Func<Task>? Connected;
    public event Func<Task>? Disconnected;

    public bool IsConnected => _connection != null && _connection.State == HubConnectionState.Connected;

    public async Task InitAsync(string domain, int port, Guid? terminalId) {
        Domain = domain;
        Port = port;

        TerminalId = terminalId;

        // The terminal id travels as a query parameter, and a null id is sent as an empty value.
        var uriBuilder = new UriBuilder("http", domain, port, "apiHub");
        var queryParams = HttpUtility.ParseQueryString(uriBuilder.Query);
        queryParams["TerminalId"] = terminalId?.ToString() ?? "";
        uriBuilder.Query = queryParams.ToString();
        var url = uriBuilder.ToString();

        _connection = new HubConnectionBuilder()
            .WithUrl(url, options =>
            {
                // Skipping negotiation only works with the WebSockets transport, so both settings
                // go together.
                options.SkipNegotiation = true;
                options.Transports = HttpTransportType.WebSockets;

                options.TransportMaxBufferSize = 0;
                options.ApplicationMaxBufferSize = 0;

                // The provider reads Token on each call, so a token set after InitAsync is still
                // used.
                options.AccessTokenProvider = () => Task.FromResult(Token)!;
            })
            .AddMessagePackProtocol(MessagePackWitness.GeneratedTypeShapeProvider, new MessagePackSerializer
            {
                PerfOverSchemaStability = true,
                PreserveReferences = ReferencePreservationMode.RejectCycles,
                MaxAsyncBuffer = 10485760,
                DeserializeDefaultValues = DeserializeDefaultValuesPolicy.AllowNullValuesForNonNullableProperties
            }.WithHiFiDateTime())
            .WithAutomaticReconnect(new RetryPolicy())
            .Build();

        // A closed connection and one starting an automatic reconnect both surface as
        // Disconnected; a completed reconnect surfaces as Connected.
        _connection.Closed += async (error) =>
        {
            await RaiseDisconnectedAsync();

            await Task.CompletedTask;
        };

        _connection.Reconnecting += async (error) =>
        {
            await RaiseDisconnectedAsync();
        };

        _connection.Reconnected += async (connectionId) =>
        {
            await RaiseConnectedAsync();
        };

        Hub = _connection.ServerProxy<IApiHub>();

        var hubClientImplementation = ServiceLocator.GetRequiredService<IApiHubClient>();
        _connection.ClientRegistration<IApiHubClientAutoGen>(hubClientImplementation);

        // Removing each name first leaves only the explicitly typed handler below for that method,
        // replacing whatever the registration above bound to it.
        _connection.Remove("Terminal_PrintPalletLabelsAsync");
        _connection.On<Guid, string, string, int, List<string>, bool>("Terminal_PrintPalletLabelsAsync", hubClientImplementation.Terminal_PrintPalletLabelsAsync);

        _connection.Remove("Terminal_PrintDocumentAsync");
        _connection.On<Guid, string, string, int, bool>("Terminal_PrintDocumentAsync", hubClientImplementation.Terminal_PrintDocumentAsync);

        _connection.Remove("Terminal_PrintOfflinePalletLabelsAsync");
        _connection.On<Guid, string, string, int, List<string>, bool>("Terminal_PrintOfflinePalletLabelsAsync", hubClientImplementation.Terminal_PrintOfflinePalletLabelsAsync);

        _connection.Remove("Terminal_PrintOfflineShipmentAsync");
        _connection.On<Guid, string, string, int, bool>("Terminal_PrintOfflineShipmentAsync", hubClientImplementation.Terminal_PrintOfflineShipmentAsync);

        await Task.CompletedTask;
    }


    /// <summary>
    /// Starts every subscriber at once and waits for all of them; an exception from any subscriber
    /// propagates to the caller.
    /// </summary>
    protected virtual async Task RaiseConnectedAsync() {
        if (Connected is not null) 
            await Task.WhenAll(Connected.GetInvocationList() .Select(d => ((Func<Task>)d)()).ToArray());
    }

    protected virtual async Task RaiseDisconnectedAsync() {
        if (Disconnected is not null)
            await Task.WhenAll(Disconnected.GetInvocationList().Select(d => ((Func<Task>)d)()).ToArray());
    }

    public async Task ConnectAsync(bool force = false) {
        if (_connection == null) throw new InvalidOperationException("Not initialized");
        // With force, the connection is stopped before starting, so it can restart from a
        // non-disconnected state.
        if (force) await _connection.StopAsync();
        await _connection.StartAsync();
        await RaiseConnectedAsync();
    }

    public async Task DisconnectAsync() {
        if (_connection == null) throw new InvalidOperationException("Not initialized");
        await _connection.StopAsync();
        await RaiseDisconnectedAsync();
    }

    /// <summary>
    /// Subscribers see Disconnected and then Connected.
    /// </summary>
    public async Task ReconnectAsync() {
        await DisconnectAsync();
        await ConnectAsync();
    }

    public async Task<bool> TryConnectAsync(bool force = false) {
        try {
            if (_connection == null) throw new InvalidOperationException("Not initialized");
            await ConnectAsync(force);
            return true;
        }
        catch (Exception) {
            return false;
        }
    }

    /// <summary>
    /// Returns at once if a loop is already running; the loop itself is fire-and-forget.
    /// </summary>
    public void StartReconnectionTask() {
        if (_isReconnecting) return;

        lock (_lock) {
            _cts.Dispose();
            _cts = new CancellationTokenSource();

            _isReconnecting = true;
            _ = ReconnectInBackground(_cts.Token);
        }
    }

    private async Task ReconnectInBackground(CancellationToken cancellationToken) {
        try {
            // Stops once connected or cancelled. A failed attempt waits 5000 ms before the next
            // one.
            while (!cancellationToken.IsCancellationRequested && !IsConnected) {
                if (await TryConnectAsync()) break;
                await Task.Delay(5000, cancellationToken);
            }
        }
        finally {
            _isReconnecting = false;
        }
    }
}
