/*
 * Serves as the view model of the back-office main window: it checks the logged-in user, opens
 * feature windows from menu commands, and runs server maintenance actions. InitializeAsync must be
 * awaited after login has set the session's user id; it throws otherwise and is what turns on
 * IsSuperUser. Each Show command goes through ShowSingletonWindow, which keeps at most one open
 * window per type, owned by Window. The cache and update commands call the API client and release
 * service and report through the message dialog service.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.ViewModels;

public partial class MainWindowVM(
    IApiClient apiClient, IAppHelperService appHelperService, Microsoft.Extensions.Logging.ILogger<MainWindow> logger,
    IMessageDialogService messageDialogService, ApiReleaseService releaseService,
    SessionManager sessionManager, IUserService userService) : ObservableObject
{
    /// <summary>
    /// Owner given to each child window that ShowSingletonWindow creates; it holds null until the
    /// creating code assigns the main window, so it should be set before any Show command runs.
    /// </summary>
    public Window Window = null!;

    /// <summary>
    /// Observable so that bound controls update when a tab is added or removed.
    /// </summary>
    public ObservableCollection<TabItem> Tabs { get; set; } = new ObservableCollection<TabItem>();

    private readonly IApiClient _apiClient = apiClient;
    private readonly IAppHelperService _appHelperService = appHelperService;
    private readonly Microsoft.Extensions.Logging.ILogger _logger = logger;
    private readonly IMessageDialogService _messageDialogService = messageDialogService;
    private readonly ApiReleaseService _releaseService = releaseService;
    private readonly SessionManager _sessionManager = sessionManager;
    private readonly IUserService _userService = userService;

    /// <summary>
    /// The toolkit generates a public SelectedTab property from this field that raises
    /// PropertyChanged on change; the two fields below work the same way.
    /// </summary>
    [ObservableProperty]
    private TabItem? selectedTab;

    /// <summary>
    /// Starts false and is only ever set to true, by InitializeAsync.
    /// </summary>
    [ObservableProperty]
    private bool isSuperUser;

    /// <summary>
    /// Built once from the constructor parameter at construction and not refreshed afterwards.
    /// </summary>
    [ObservableProperty]
    private string versionString = $"Gestovo v{appHelperService.RuntimeVersion}";

    /// <summary>
    /// Both checks throw a plain Exception rather than returning, so a caller that does not catch
    /// will fail window start-up when the session has no user or the id no longer matches a stored
    /// user.
    /// </summary>
    public async Task InitializeAsync()
    {
        if (!_sessionManager.UserId.HasValue)
            throw new Exception("User is not logged in. Cannot initialize MainWindow.");

        User? loggedUser = await _userService.FindByIdAsync(_sessionManager.UserId.Value);
        if (loggedUser == null)
            throw new Exception("User not found. Cannot initialize MainWindow.");

        // Only an exact, case-sensitive match on "sa" grants super-user status; every other
        // username leaves the flag untouched.
        if (loggedUser.Username == "sa")
            IsSuperUser = true;
    }

    /// <summary>
    /// Lookup runs over all windows of the running application, so a second request for the same
    /// type brings back the one already open instead of creating a duplicate.
    /// </summary>
    private void ShowSingletonWindow<T>() where T : Window, new()
    {
        // OfType also matches subclasses of T, and only the first match is used if several exist.
        T? window = Application.Current.Windows
            .OfType<T>()
            .FirstOrDefault();

        // New windows are shown modeless, so the main window stays usable while they are open.
        if (window == null)
        {
            window = new T();
            window.Owner = this.Window;
            window.Show();
            return;
        }

        // Activate alone would not restore a minimized window, so it is returned to Normal first.
        if (window.WindowState == WindowState.Minimized)
            window.WindowState = WindowState.Normal;

        window.Activate();
    }

    /// <summary>
    /// Variant for windows that need constructor arguments; the factory is called only when no
    /// window of type T is open.
    /// </summary>
    private void ShowSingletonWindow<T>(Func<T> windowFactory) where T : Window
    {
        T? window = Application.Current.Windows
            .OfType<T>()
            .FirstOrDefault();

        if (window == null)
        {
            window = windowFactory();
            window.Owner = this.Window;
            window.Show();
            return;
        }

        if (window.WindowState == WindowState.Minimized)
            window.WindowState = WindowState.Normal;

        window.Activate();
    }

    /// <summary>
    /// The view is expected to subscribe and close itself; with no subscriber ExitClick does
    /// nothing.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// Each RelayCommand method gets a generated command property named after it with a Command
    /// suffix, for example ExitClickCommand, which the view binds to.
    /// </summary>
    [RelayCommand] public void ExitClick() => RequestClose?.Invoke();

    [RelayCommand] public void ShowStockLevels() => ShowSingletonWindow<StockLevelIndexWindow>();
    [RelayCommand] public void ShowLotIndex() => ShowSingletonWindow<LotIndexWindow>();
    [RelayCommand] public void ShowTraceability() => ShowSingletonWindow<TraceabilityWindow>();

    [RelayCommand] public void ShowUsers() => ShowSingletonWindow<UserIndexWindow>();

    [RelayCommand] public void ShowPrintTemplateManagement() => ShowSingletonWindow<ReportIndexWindow>();
    [RelayCommand] public void ShowPrintTemplateMapping() => ShowSingletonWindow<PrintTemplateMappingWindow>();

    [RelayCommand] public void ShowEmployees() => ShowSingletonWindow<EmployeeIndexWindow>();
    [RelayCommand] public void ShowCarriers() => ShowSingletonWindow<CarrierIndexWindow>();
    [RelayCommand] public void ShowCustomers() => ShowSingletonWindow<CustomerIndexWindow>();
    [RelayCommand] public void ShowSuppliers() => ShowSingletonWindow<SupplierIndexWindow>();

    [RelayCommand] public void ShowDrivers() => ShowSingletonWindow<DriverIndexWindow>();
    [RelayCommand] public void ShowVehicles() => ShowSingletonWindow<VehicleIndexWindow>();

    [RelayCommand] public void ShowLocations() => ShowSingletonWindow<LocationIndexWindow>();

    [RelayCommand] public void ShowGlobalUoms() => ShowSingletonWindow<GlobalUomIndexWindow>();
    [RelayCommand] public void ShowProductUoms() => ShowSingletonWindow<ProductUomIndexWindow>();
    [RelayCommand] public void ShowHandlingUnitTypes() => ShowSingletonWindow<HandlingUnitTypeIndexWindow>();

    [RelayCommand] public void ShowProducts() => ShowSingletonWindow<ProductIndexWindow>();

    [RelayCommand] public void ShowTerminals() => ShowSingletonWindow<TerminalIndexWindow>();
    [RelayCommand] public void ShowPackSpecs() => ShowSingletonWindow<PackSpecIndexWindow>();

    [RelayCommand] public void ShowTerminalTemplates() => ShowSingletonWindow<TerminalTemplateIndexWindow>();

    [RelayCommand] public void ShowSeries() => ShowSingletonWindow<SeriesIndexWindow>();
    [RelayCommand] public void ShowCompany() => ShowSingletonWindow<CompanyDetailWindow>();

    [RelayCommand] public void ShowEggGraders() => ShowSingletonWindow<EggGraderIndexWindow>();
    [RelayCommand] public void ShowEggSizes() => ShowSingletonWindow<EggSizeIndexWindow>();
    [RelayCommand] public void ShowEggProductionSites() => ShowSingletonWindow<EggProducerSiteIndexWindow>();

    [RelayCommand] public void ShowDocumentGR() => ShowSingletonWindow<DocumentGRIndexWindow>();
    [RelayCommand] public void ShowDocumentAS() { }
    [RelayCommand] public void ShowDocumentGT() => ShowSingletonWindow<DocumentGTIndexWindow>();
    [RelayCommand] public void ShowDocumentMS() => ShowSingletonWindow<DocumentMSIndexWindow>();
    [RelayCommand] public void ShowDocumentRM() => ShowSingletonWindow<DocumentRMIndexWindow>();
    [RelayCommand] public void ShowDocumentRF() => ShowSingletonWindow<DocumentRFIndexWindow>();
    [RelayCommand] public void ShowDocumentEC() => ShowSingletonWindow<DocumentECIndexWindow>();
    [RelayCommand] public void ShowDocumentDF() => ShowSingletonWindow<DocumentDFIndexWindow>();
    [RelayCommand] public void ShowDocumentEX() => ShowSingletonWindow<DocumentEXIndexWindow>();
    [RelayCommand] public void ShowDocumentOP() => ShowSingletonWindow<DocumentOPIndexWindow>();
    [RelayCommand] public void ShowDocumentLP() => ShowSingletonWindow<DocumentLPIndexWindow>();
    [RelayCommand] public void ShowDocumentSI() => ShowSingletonWindow<DocumentSIIndexWindow>();

    /// <summary>
    /// The generated command is public even though this method is private.
    /// </summary>
    [RelayCommand] private void ShowJalmeRelPackagingPrintSettings() => ShowSingletonWindow<JalmeRelPackagingPrintSettingsWindow>();

    [RelayCommand]
    public async Task ClearServerCache()
    {
        // The confirmation dialog appears only after the server call completes; if the call
        // throws, no dialog is shown.
        await _apiClient.Hub.Cache_ClearServerCacheAsync();
        _messageDialogService.Show("Cache do servidor limpa", "Limpar Cache Servidor", MessageDialogButton.OK, MessageDialogIcon.Information);
    }

    [RelayCommand]
    public async Task CheckServerUpdates()
    {
        // Current version is fetched first so that the latest release can be compared against it.
        var serverVersion = await _releaseService.GetServerVersionAsync();

        var latestVersion = await _releaseService.CheckForServerUpdatesAsync();
        // A null result or a release that is not newer counts as no update; for example, with the
        // server on 1.2 and latest 1.3 the user is asked, while latest 1.2 just shows the message.
        if (latestVersion == null || latestVersion <= serverVersion)
        {
            _messageDialogService.Show("Não existem atualizações disponíveis.", "Pesquisa por Atualizações", MessageDialogButton.OK, MessageDialogIcon.Information);
            return;
        }

        var dialogResult = _messageDialogService.Show("Está disponível uma nova versão.\nPretende atualizar?", "Atualização Disponível", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        // Only an explicit No cancels; any other result goes on to apply the update.
        if (dialogResult == MessageDialogResult.No)
            return;

        await _releaseService.ApplyServerUpdateAsync(latestVersion);
    }

    [RelayCommand] public void ShowProductionRuns()
    {
        // The view model is resolved before the singleton lookup, so this happens on every call,
        // but only a newly created window receives it.
        var viewModel = ServiceLocator.GetRequiredService<ProductionRunPreviewVM>();
        ShowSingletonWindow(()
            => new ProductionRunPreviewWindow(viewModel));
    }
}
