using System.IO;
using System.Windows;
using BarnEntry.Configuration;
using BarnEntry.Infrastructure;
using BarnEntry.Managers;
using BarnEntry.Views;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Serilog;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.Windows;
using Shared.Data.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace BarnEntry;

/// <summary>
/// The start: settings, services, local database migration, connection to the Server and full
/// sync of the local copy, PIN login against the local users, then the terminal window. Without
/// a connection it runs on the local copy and syncs once the Server is reached.
/// </summary>
public partial class App : Application
{
    private ServiceProvider _serviceProvider = null!;
    private bool _initialSyncPending = true;

    protected override async void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        var services = new ServiceCollection();
        ServiceConfiguration.ConfigureServices(services);
        _serviceProvider = services.BuildServiceProvider();
        ServiceLocator.ServiceProvider = _serviceProvider;

        var appHelperService = _serviceProvider.GetRequiredService<IAppHelperService>();
        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(Path.Combine(appHelperService.LogsDirectory, "barnentry-.log"), rollingInterval: RollingInterval.Day)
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

        AppSettings settings = settingsManager.LoadSettings();
        if (string.IsNullOrWhiteSpace(settings.ApiHost) || settings.ApiPort <= 0 || !Guid.TryParse(settings.TerminalId, out var terminalId))
        {
            MessageBox.Show("Configure ApiHost, ApiPort e TerminalId em appsettings.json.", "Configuração", MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
            return;
        }

        using (var scope = _serviceProvider.CreateScope())
        {
            scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
        }

        // A successful connect awaits OnConnected, so the first full sync is done before the
        // login reads the local users.
        await apiClient.InitAsync(settings.ApiHost, settings.ApiPort, terminalId);
        apiClient.Disconnected += OnDisconnected;
        apiClient.Connected += OnConnected;

        if (!await apiClient.TryConnectAsync())
            apiClient.StartReconnectionTask();

        var loginViewModel = _serviceProvider.GetRequiredService<LoginWindowViewModel>();
        loginViewModel.IsTouchMode = true;
        var loginWindow = new LoginWindow(loginViewModel);
        if (loginWindow.ShowDialog() != true || loginWindow.Result == null)
        {
            Shutdown();
            return;
        }

        LoginWindowResult result = loginWindow.Result;
        apiClient.Token = result.Token;
        sessionManager.StartSession(result.User.Id!.Value, terminalId, ApplicationMode.Touch, hasOfflineSupport: true);

        var window = _serviceProvider.GetRequiredService<TerminalWindow>();
        MainWindow = window;
        ShutdownMode = ShutdownMode.OnMainWindowClose;
        window.Show();
    }

    /// <summary>
    /// The first full sync, on the first connection; a failure leaves the local copy as it was and
    /// is tried again on the next connection. Later connections resync through DBSyncManager
    /// itself.
    /// </summary>
    private async Task InitialSyncAsync()
    {
        try
        {
            await _serviceProvider.GetRequiredService<DBSyncManager>().SyncAll();
            _initialSyncPending = false;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Initial sync failed");
            await Dispatcher.InvokeAsync(() => MessageBox.Show(ex.Message, "Erro sincronização", MessageBoxButton.OK, MessageBoxImage.Warning));
        }
    }

    /// <summary>
    /// Runs on the UI thread, as the screens do, so the sync and the screens take turns on the
    /// local database.
    /// </summary>
    private Task OnConnected()
    {
        return _initialSyncPending ? Dispatcher.InvokeAsync(InitialSyncAsync).Task.Unwrap() : Task.CompletedTask;
    }

    /// <summary>
    /// While the connection is lost the terminal keeps working on the local copy (its connection
    /// bar shows the state) and keeps trying to reconnect.
    /// </summary>
    private Task OnDisconnected()
    {
        _serviceProvider.GetRequiredService<IApiClient>().StartReconnectionTask();
        return Task.CompletedTask;
    }

    protected override void OnExit(ExitEventArgs e)
    {
        _serviceProvider?.Dispose();
        Log.CloseAndFlush();
        base.OnExit(e);
    }
}
