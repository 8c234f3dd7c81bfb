/*
 * Runs a terminal window by showing one screen at a time, chosen from the active screens of the
 * terminal's template. The constructor gets its services from the service locator and keeps a
 * status label and colour in step with the API connection. It also reloads the screens when the
 * terminal's template changes and sends text from the terminal interface manager to the current
 * screen. Loading reads the session's terminal first, then the template's screens in SortOrder,
 * and reselects the previous screen by code or else the first one. Selecting a screen swaps
 * CurrentView to a UserControl that is built once per screen code and then reused. An error during
 * startup shows a dialog and raises RequestClose, and the Quit command raises it too.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Wpf.Views;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class TerminalViewModel : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly ILogger<TerminalViewModel> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly global::Shared.Wpf.Managers.TerminalInterfaceManager _terminalInterfaceManager;
        private readonly ITerminalService _terminalService;
        private readonly ITerminalScreenService _terminalScreenService;
        private readonly ITerminalTemplateService _terminalTemplateService;
        private readonly SessionManager _sessionManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Set by RefreshTerminal. Until then the template-change handler's null check makes
        /// template events do nothing.
        /// </summary>
        private Terminal? _terminal;

        /// <summary>
        /// Raised when initialization fails and by the Quit command. Subscribers decide how to
        /// close.
        /// </summary>
        public event EventHandler? RequestClose;

        /// <summary>
        /// Views are keyed by screen code and are never removed in this class. Each code builds its
        /// view once, and that view keeps its state when reselected or after a template reload.
        /// </summary>
        private readonly Dictionary<string, UserControl> _terminalScreenViews = new();

        private readonly IApiClient _apiClient;

        /// <summary>
        /// Cleared and refilled in place by RefreshTerminalScreens, so bindings keep the same
        /// collection instance.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<TerminalScreen> terminalScreens = new ObservableCollection<TerminalScreen>();

        /// <summary>
        /// Setting this runs OnSelectedTerminalScreenChanged, which swaps CurrentView.
        /// </summary>
        [ObservableProperty]
        private TerminalScreen selectedTerminalScreen;

        [ObservableProperty]
        private UserControl currentView;

        [ObservableProperty]
        private bool hasOfflineSupport;

        /// <summary>
        /// Hidden by default and shown only when the session has offline support. That check
        /// happens once, in the constructor.
        /// </summary>
        [ObservableProperty]
        private Visibility connectionStatusBarVisibility = Visibility.Hidden;
        [ObservableProperty]
        public string connectionStatusLabel = "Sem ligação";
        [ObservableProperty]
        public string connectionStatusColor = "#99FF0000";

        /// <summary>
        /// The services are resolved before any handler is registered, because the handlers use
        /// them. InitializeAsync is started without being awaited, so the constructor returns
        /// before the terminal loads. Startup failures are handled inside InitializeAsync.
        /// </summary>
        public TerminalViewModel()
        {
            _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _logger = ServiceLocator.GetRequiredService<ILogger<TerminalViewModel>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _terminalInterfaceManager = ServiceLocator.GetRequiredService<global::Shared.Wpf.Managers.TerminalInterfaceManager>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _terminalScreenService = ServiceLocator.GetRequiredService<ITerminalScreenService>();
            _terminalTemplateService = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Connected and Disconnected map to the true and false branches of
            // RefreshConnectionStatus.
            _apiClient.Connected += async () => await RefreshConnectionStatus(true);
            _apiClient.Disconnected += async () => await RefreshConnectionStatus(false);

            // Sets the label from the state at construction instead of waiting for the first
            // connection event.
            RefreshConnectionStatus(_apiClient.IsConnected);

            if (_sessionManager.HasOfflineSupport)
                ConnectionStatusBarVisibility = Visibility.Visible;

            // Reloads the screens only for the template of this terminal. Events for other
            // templates, events before _terminal is loaded, and events for a terminal without a
            // template return early.
            _entityEventStore.RegisterHandler<EntityChangedEvent<TerminalTemplate, Guid>>(async (evt) =>
            {
                // Verifica se o template alterado é o template associado ao terminal actual
                if (_terminal?.TerminalTemplateId == null || evt.EntityId != _terminal.TerminalTemplateId) return;
                await RefreshTerminalScreens();
            });

            // This is an assignment, not an event subscription, so this view model replaces
            // whatever input receiver the manager had before.
            _terminalInterfaceManager.InputReceivedAsync = _terminalInterfaceManager_InputReceivedAsync;

            InitializeAsync();
        }

        /// <summary>
        /// Text passes to CurrentView's DataContext only when it implements ITextInputHandler. Text
        /// is dropped when no screen is selected or the selected code has no cached view.
        /// </summary>
        private async Task _terminalInterfaceManager_InputReceivedAsync(string text)
        {
            if (SelectedTerminalScreen == null) return;

            // Verifica se a tela actual tem UI carregada
            if (!_terminalScreenViews.TryGetValue(SelectedTerminalScreen.Code, out var view)) return;

            // Verifica DataContext da tela actual implementa ITextInputHandler
            if (CurrentView?.DataContext is not ITextInputHandler handler)
                return;

            await handler.HandleTextInputAsync(text);
        }

        /// <summary>
        /// Only updates the two bound properties. The connected and disconnected states each set
        /// their own label and colour.
        /// </summary>
        private async Task RefreshConnectionStatus(bool isConnected)
        {
            if (isConnected)
            {
                ConnectionStatusLabel = "Ligado ao servidor";
                ConnectionStatusColor = "#9900FF00";
            }
            else
            {
                ConnectionStatusLabel = "Sem ligação";
                ConnectionStatusColor = "#99FF0000";
            }
            await Task.CompletedTask;
        }


        /// <summary>
        /// The steps run in sequence because the screen lookup reads _terminal.TerminalTemplateId.
        /// Exceptions from RefreshTerminalScreens are caught inside that method, so only a failure
        /// to load the terminal reaches this catch and closes the view.
        /// </summary>
        private async Task InitializeAsync()
        {
            try
            {
                await RefreshTerminal();
                await Task.WhenAll(RefreshTerminalScreens());
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "Error - TerminalViewModel.InitializeAsync", MessageDialogButton.OK, MessageDialogIcon.Error);

                RequestClose?.Invoke(this, EventArgs.Empty);
            }
        }

        private async Task RefreshTerminal()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Relies on the session already holding a terminal id. An exception here
                // propagates to InitializeAsync, which shows it and raises RequestClose.
                _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value);
            });
        }

        private async Task RefreshTerminalScreens()
        {
            try
            {
                // Selection is matched by Code rather than by object. The captured code lets the
                // previous screen be reselected after the list is rebuilt.
                string? selectedTerminalScreenCode = SelectedTerminalScreen?.Code;

                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    TerminalScreens.Clear();
                });

                // With no template, the method returns and leaves the screen list empty.
                if (_terminal.TerminalTemplateId == null) return;

                // Obtém o template com as telas associadas
                var terminalTemplate = await _terminalTemplateService.FindByIdAsync(
                    _terminal.TerminalTemplateId.Value,
                    ["TerminalTemplateScreens",
                    "TerminalTemplateScreens.TerminalScreen"]); ;

                // A missing template or one without screens also leaves the list empty.
                if (terminalTemplate == null ||
                    terminalTemplate.TerminalTemplateScreens == null ||
                    terminalTemplate.TerminalTemplateScreens.Count == 0)
                    return; // sai do metodo

                // Obtém as telas associadas, ordenando conforme SortOrder
                var terminalScreens = terminalTemplate.TerminalTemplateScreens
                    .Where(ts => ts.TerminalScreen != null)
                    .OrderBy(ts => ts.SortOrder)
                    .Select(ts => ts.TerminalScreen)
                    .Where(ts => ts.IsActive)
                    .ToList();

                // Filled and selected on the UI thread because the collection and the selection
                // are bound. If the previous code is still present, that screen is reselected. If
                // it was removed or made inactive, the first screen is selected. An empty list
                // gives null, which clears CurrentView.
                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    foreach (var ts in terminalScreens) TerminalScreens.Add(ts);

                    // Select screen by code
                    SelectedTerminalScreen = !string.IsNullOrWhiteSpace(selectedTerminalScreenCode) ?
                        TerminalScreens.FirstOrDefault(ts => ts.Code == selectedTerminalScreenCode) :
                        null;

                    // Fallback - Select first or default
                    if (SelectedTerminalScreen == null)
                        SelectedTerminalScreen = TerminalScreens.FirstOrDefault();
                });
            }
            catch (Exception ex)
            {
                // Errors here are logged and shown, but the terminal stays open.
                _logger.LogError(ex, ex.Message);
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }



        /// <summary>
        /// Builds and caches the view the first time a code is selected. An unknown code throws
        /// with the screen's Name. OnSelectedTerminalScreenChanged catches that and shows it, and
        /// CurrentView keeps its previous value.
        /// </summary>
        private UserControl GetOrCreateView(TerminalScreen terminalScreen)
        {
            if (!_terminalScreenViews.ContainsKey(terminalScreen.Code))
            {
                // Uma view pode ser usada por vários terminais
                var view = GetView(terminalScreen.Code);

                if (view == null)
                {
                    throw new Exception("Não foi possivel construir ecra: " + terminalScreen.Name);
                }

                _terminalScreenViews.Add(terminalScreen.Code, view);
            }

            return _terminalScreenViews[terminalScreen.Code];
        }

        /// <summary>
        /// Maps screen codes to view types and returns null for unknown codes. The production view
        /// gets its view model from the service locator.
        /// </summary>
        private UserControl? GetView(string code)
        {
            switch (code)
            {
                case "eggEntry":
                    return new StockEntryView();

                case "eggTransport":
                    return new EggTransportView();

                case "transportReceipt":
                    return new TransportReceiptView();

                case "supplierReceipt":
                    return new SupplierReceiptView();

                case "eggsReceipt":
                    return new EggReceiptView();

                case "internalMovement":
                    return new InternalMovementView();

                case "shipping":
                    return new ShippingView();

                case "production":
                    return new ProductionRunView(ServiceLocator.GetRequiredService<ProductionRunViewModel>());

                case "productionConfirmation":
                    return new ProductionConfirmationView();

                case "packingMaterialTransport":
                    return new PackingMaterialTransportView();

                case "productionReplenishments":
                    return new ProductionReplenishmentsView();

                case "productionByproducts":
                    return new ProductionByproductsView();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Called by the generated property setter after SelectedTerminalScreen changes. A null
        /// value clears the displayed view.
        /// </summary>
        partial void OnSelectedTerminalScreenChanged(TerminalScreen? oldValue, TerminalScreen? newValue)
        {
            try
            {
                if (newValue == null)
                {
                    CurrentView = null;
                    return;
                }

                CurrentView = GetOrCreateView(newValue);
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "Error - TerminalViewModel.OnSelectedTerminalScreenChanged", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        [RelayCommand]
        private async Task ShowSettings()
        {
            // Uses the loaded terminal's Id. ShowDialog blocks until the configuration dialog
            // closes.
            var viewModel = new TerminalConfigurationViewModel(_terminal.Id!.Value);

            var window = new TerminalConfigurationDialog(viewModel);

            window.ShowDialog();

            await Task.CompletedTask;
        }
        [RelayCommand]
        private async Task Quit()
        {
            RequestClose?.Invoke(this, EventArgs.Empty);

            await Task.CompletedTask;
        }
    }
}
