/*
 * Starts the client. It builds the service container, publishes it to the service locator, sets up
 * file logging, initializes the report manager and runs StartAsync. StartAsync loops until the
 * settings are complete, the server answers and this terminal exists on it, and it offers the
 * configuration dialog after each failure. The login that succeeds supplies the token, the session
 * and whether the back-office or the terminal window becomes the main window. After login, the API
 * client's Disconnected and Connected events open and close the connection lost dialog. Any
 * startup exception is logged, shown and ends the application.
 */
using System.IO;
using System.Windows;
using Backoffice.Configuration;
using Backoffice.Infrastructure;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Serilog;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.Windows;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI;

/// <summary>
/// The start: settings (configuration dialog while they are missing), services, connection to the
/// Server, login, then the back-office main window (password) or the touch terminal window (PIN).
/// </summary>
public partial class App : Application
{
    private ServiceProvider _serviceProvider = null!;
    private ConnectionLostDialog? _connectionLostDialog;

    /// <summary>
    /// The override has to be async void, so the try/catch below is what stops exceptions from
    /// StartAsync from escaping onto the dispatcher.
    /// </summary>
    protected override async void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        var services = new ServiceCollection();
        ServiceConfiguration.ConfigureServices(services);
        _serviceProvider = services.BuildServiceProvider();
        // The locator must be set before any view or view model that resolves services through
        // ServiceLocator is created.
        ServiceLocator.ServiceProvider = _serviceProvider;

        var appHelperService = _serviceProvider.GetRequiredService<IAppHelperService>();
        // The file name yields one log file per day, with Serilog inserting the date before the
        // extension.
        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(Path.Combine(appHelperService.LogsDirectory, "backoffice-.log"), rollingInterval: RollingInterval.Day)
            .CreateLogger();

        try
        {
            // The report engine's locale, designer menu and preview buttons are set once, before
            // anything prints or previews.
            _serviceProvider.GetRequiredService<IReportManager>().Init();
            await StartAsync();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Startup failed");
            MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
        }
    }

    private async Task StartAsync()
    {
        var settingsManager = _serviceProvider.GetRequiredService<SettingsManager>();
        var apiClient = _serviceProvider.GetRequiredService<IApiClient>();
        var sessionManager = _serviceProvider.GetRequiredService<SessionManager>();
        var messageDialogService = _serviceProvider.GetRequiredService<IMessageDialogService>();

        AppSettings settings = settingsManager.LoadSettings();
        Guid terminalId;
        // Each pass either breaks out with a working connection or loads the settings again after
        // the user saved new ones; giving up at any prompt calls Shutdown and returns.
        while (true)
        {
            // Incomplete settings never reach the connection step, and cancelling the
            // configuration dialog ends the application.
            if (!IsConfigured(settings))
            {
                if (!ShowConfigurationDialog())
                {
                    Shutdown();
                    return;
                }
                settings = settingsManager.LoadSettings();
                continue;
            }

            // Guid.Parse cannot fail here, because IsConfigured has already checked TerminalId
            // with TryParse.
            terminalId = Guid.Parse(settings.TerminalId);
            // InitAsync runs again on every retry, so the host, port and terminal from the last
            // saved settings are the ones tried.
            await apiClient.InitAsync(settings.ApiHost, settings.ApiPort, terminalId);

            string? problem = null;
            if (!await apiClient.TryConnectAsync())
            {
                problem = $"Não foi possível ligar ao servidor {settings.ApiHost}:{settings.ApiPort}.";
            }
            else
            {
                // TerminalType is included so its Code can be compared right away.
                var terminal = await _serviceProvider.GetRequiredService<ITerminalService>().FindByIdAsync(terminalId, [nameof(Terminal.TerminalType)]);
                if (terminal == null)
                {
                    problem = $"O terminal {terminalId} não existe no servidor.";
                    // The connection is closed before the retry because the terminal id is wrong
                    // even though the server is reachable.
                    await apiClient.DisconnectAsync();
                }
                else if (terminal.TerminalType?.Code == TerminalType.PrintServerCode)
                {
                    // A print server terminal serves the print requests that handhelds send
                    // through the Server (ApiHubClient), with or without a user logged in.
                    sessionManager.StartSessionPrintServer(terminalId);
                }
            }

            if (problem == null)
                break;

            var answer = messageDialogService.Show($"{problem}\nPretende alterar a configuração?", "Ligação ao servidor", MessageDialogButton.YesNo, MessageDialogIcon.Error);
            // Answering No, or closing the configuration dialog without saving, shuts down; only
            // saved settings lead to another attempt.
            if (answer != MessageDialogResult.Yes || !ShowConfigurationDialog())
            {
                Shutdown();
                return;
            }
            settings = settingsManager.LoadSettings();
        }

        var loginViewModel = _serviceProvider.GetRequiredService<LoginWindowViewModel>();
        // The saved mode only chooses the panel shown first, because the mode actually used comes
        // from the login that succeeds.
        loginViewModel.IsTouchMode = settings.ApplicationMode == ApplicationMode.Touch;
        var loginWindow = new LoginWindow(loginViewModel);
        if (loginWindow.ShowDialog() != true || loginWindow.Result == null)
        {
            Shutdown();
            return;
        }

        LoginWindowResult result = loginWindow.Result;
        apiClient.Token = result.Token;
        // Id!.Value requires the signed-in user to have an id; a null id throws here, and
        // OnStartup then logs it and shuts down.
        sessionManager.StartSession(result.User.Id!.Value, terminalId, result.ApplicationMode);

        Window window = result.ApplicationMode == ApplicationMode.Backoffice
            ? _serviceProvider.GetRequiredService<MainWindow>()
            : _serviceProvider.GetRequiredService<TerminalWindow>();

        // The handlers are attached only after login, so losing the connection during
        // configuration or login opens no dialog.
        apiClient.Disconnected += OnDisconnected;
        apiClient.Connected += OnConnected;

        MainWindow = window;
        // From here on, closing the chosen main window ends the application.
        ShutdownMode = ShutdownMode.OnMainWindowClose;
        window.Show();
    }

    /// <summary>
    /// Settings are complete when the host is not blank, the port is above zero and TerminalId
    /// parses as a Guid; for example, port 0 or a TerminalId of "abc" sends the user to the
    /// configuration dialog.
    /// </summary>
    private static bool IsConfigured(AppSettings settings)
        => !string.IsNullOrWhiteSpace(settings.ApiHost) && settings.ApiPort > 0 && Guid.TryParse(settings.TerminalId, out _);

    /// <summary>
    /// True when the user saved the settings.
    /// </summary>
    private bool ShowConfigurationDialog()
    {
        var configurationDialog = _serviceProvider.GetRequiredService<ConfigurationDialog>();
        return configurationDialog.ShowDialog() == true;
    }

    /// <summary>
    /// While the connection is lost the back office shows the connection lost dialog (the touch
    /// terminal shows its own connection bar) and keeps trying to reconnect.
    /// </summary>
    private Task OnDisconnected()
    {
        var apiClient = _serviceProvider.GetRequiredService<IApiClient>();
        // Reconnection starts in every application mode, before the mode check below.
        apiClient.StartReconnectionTask();

        var sessionManager = _serviceProvider.GetRequiredService<SessionManager>();
        if (sessionManager.ApplicationMode != ApplicationMode.Backoffice)
            return Task.CompletedTask;

        return Dispatcher.InvokeAsync(() =>
        {
            // A second Disconnected while the dialog is still open does not stack another dialog.
            if (_connectionLostDialog != null)
                return;

            _connectionLostDialog = _serviceProvider.GetRequiredService<ConnectionLostDialog>();
            _connectionLostDialog.Owner = MainWindow;
            // Clearing the field when the dialog closes lets the next disconnection open a fresh
            // one.
            _connectionLostDialog.Closed += (_, _) => _connectionLostDialog = null;
            _connectionLostDialog.Show();
        }).Task;
    }

    private Task OnConnected()
    {
        // With no dialog open the field is null, so a reconnection closes nothing.
        return Dispatcher.InvokeAsync(() => _connectionLostDialog?.Close()).Task;
    }

    protected override void OnExit(ExitEventArgs e)
    {
        // Disposing the provider also disposes the disposable services it created.
        _serviceProvider?.Dispose();
        Log.CloseAndFlush();
        base.OnExit(e);
    }
}
