/*
 * Blazor layout that connects the client to the API for one terminal, keeps the layout's
 * connection state current and forwards global paste and Enter text from JavaScript. On
 * initialization it registers itself with a JS key listener, subscribes to terminal change events
 * and layout state changes, reads the stored terminal id and calls Connect. When the API client
 * raises Connected, OnConnected checks the server version, loads the terminal and, if it is not a
 * handheld, loops a selection dialog, stores the choice and calls Connect again. OnDisconnected
 * and OnAppActivated decide between reconnecting and showing the lost connection.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using NuGet.Versioning;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Client;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Layout
{
    public partial class MainLayout : LayoutComponentBase
    {
        [Inject] private ISnackbar snackbar { get; set; }
        [Inject] private ITerminalService terminalService { get; set; }
        [Inject] private ApiReleaseService releaseService { get; set; }
        [Inject] private IAppHelperService appHelperService { get; set; }
        [Inject] private ILocalStorageService localStorage { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private LayoutService layoutService { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private IEntityEventStore EntityEventStore { get; set; }
        [Inject] private IDiagnosticsService DiagnosticsService { get; set; }
        [Inject] private IDialogService DialogService { get; set; }
        [Inject] private IApiClient ApiClient { get; set; }

        /// <summary>
        /// Created in OnInitializedAsync and passed to the JS key listener so JavaScript can call
        /// the JSInvokable methods below.
        /// </summary>
        private DotNetObjectReference<MainLayout> _objRef;

        /// <summary>
        /// Gives the menu bar a top margin only while the loader is shown.
        /// </summary>
        string menuBarClass => LoaderVisible ? "mt-1" : "";
        private string buffer { get; set; } = string.Empty;

        private bool LoaderVisible { get; set; } = true;

        private bool _isConnected;

        private bool isTerminalSelected = false;
        /// <summary>
        /// True for about 500 ms after the app is activated while connected; OnDisconnected treats
        /// a drop in that window as caused by the pause and reconnects instead of reporting it.
        /// </summary>
        private bool isReturningToApp = false;

        private bool isInitializing = true;

        /// <summary>
        /// The setter copies every change into layoutService.IsConnected, so components reading the
        /// layout service see the same state.
        /// </summary>
        private bool isConnected
        {
            get => _isConnected;
            set
            {
                _isConnected = value;
                layoutService.IsConnected = _isConnected;
            }
        }

        public TerminalModel CurrentTerminal;

        public void ChangeLoaderVisibility(bool visible)
        {
            // Skips the re-render when the visibility is already the requested value.
            if (LoaderVisible == visible) return;

            LoaderVisible = visible;
            StateHasChanged();
        }

        private EventCallback<MouseEventArgs> TerminalSettingsClickCallback =>
            EventCallback.Factory.Create<MouseEventArgs>(this, OpenTerminalSettings);

        /// <summary>
        /// Needs CurrentTerminal with a non-null Id, since Id.Value throws on null. The
        /// EventCallback is created with this component as receiver, so Blazor re-renders once the
        /// method completes and the replaced CurrentTerminal shows up.
        /// </summary>
        public async Task OpenTerminalSettings(MouseEventArgs args)
        {
            var options = new DialogOptions()
            {
                FullScreen = true
            };
            var parameters = new DialogParameters<TerminalSettingsDialog>
            {
                { x => x.TerminalId, CurrentTerminal.Id.Value }
            };

            var dialog = await DialogService.ShowAsync<TerminalSettingsDialog>(null, parameters, options);
            var result = await dialog.Result;

            if (result != null && result.Data != null)
            {
                var terminal = result.Data as Terminal;

                if (terminal != null)
                {
                    // Reloads the terminal with PdaIncludes rather than keeping the dialog's
                    // object, so CurrentTerminal carries the same related data as elsewhere.
                    var fTerminal = await terminalService.FindByIdAsync(terminal.Id.Value, TerminalUtil.PdaIncludes);
                    CurrentTerminal = new TerminalModel(fTerminal);
                }
            }
        }

        /// <summary>
        /// Paste and Enter both feed the same broadcast, so listeners get text the same way from
        /// either source.
        /// </summary>
        [JSInvokable]
        public void OnGlobalPaste(string text)
        {
            layoutService.BroadcastTextInput(text);
        }

        [JSInvokable]
        public void OnGlobalEnter(string text)
        {
            layoutService.BroadcastTextInput(text);
        }

        [JSInvokable]
        public void OnAppMinimized()
        {
        }

        /// <summary>
        /// If connected, opens the returning window: a drop at 200 ms after activation is
        /// reconnected silently, one at 600 ms marks the layout disconnected. If not connected, it
        /// tries to reconnect right away.
        /// </summary>
        [JSInvokable]
        public async void OnAppActivated()
        {
            if (isConnected)
            {
                isReturningToApp = true;
                _ = Task.Run(async () =>
                {
                    await Task.Delay(500);
                    isReturningToApp = false;
                });
            }
            if (!isConnected)
            {
                isConnected = await ApiClient.TryConnectAsync(true);

                StateHasChanged();
            }
        }

        protected override async Task OnInitializedAsync()
        {
            _objRef = DotNetObjectReference.Create(this);
            // Registers the component with the JS listener before anything else, so global keys
            // and activation reach it from the start.
            await JSRuntime.InvokeVoidAsync("globalKeyListener.init", _objRef);

            // The API address is taken from the host and port the page was loaded from.
            var uri = new Uri(NavigationManager.Uri);

            // Changes to other terminals are ignored; a change to the current one reloads it
            // without awaiting.
            EntityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(evt =>
            {
                if (CurrentTerminal == null) return;
                if (CurrentTerminal.Id != evt.EntityId) return;

                _ = RefreshTerminal();
            });

            layoutService.OnStateChanged += HandleStateChanged;

            // Null when nothing is stored, so Connect starts without a terminal and OnConnected
            // shows the selection dialog.
            var terminalId = await localStorage.GetItemAsync<Guid?>("terminalId");

            await Connect(uri.Host, uri.Port, terminalId);
        }

        private void HandleStateChanged()
        {
            // Marshals the re-render onto the renderer's sync context.
            InvokeAsync(StateHasChanged);
        }

        protected async Task RefreshTerminal()
        {
            if (CurrentTerminal == null || CurrentTerminal.Id == null) return;

            Console.WriteLine("MainLayout - Refreshing terminal data...");

            var fTerminal = await terminalService.FindByIdAsync(CurrentTerminal.Id.Value, TerminalUtil.PdaIncludes);

            CurrentTerminal = new TerminalModel(fTerminal);

            StateHasChanged();
        }

        protected async Task<Terminal> ShowSelectTerminalDialog()
        {
            DialogOptions options = new DialogOptions
            {
                Position = DialogPosition.Center,
                BackdropClick = false,
                NoHeader = false,
                FullWidth = true
            };

            // Stays null while the dialog is closed without a Terminal result, so the loop reopens
            // it until one is chosen.
            Terminal terminal = null;

            // e.g. back gesture
            do
            {
                var dialog = await DialogService.ShowAsync<SelectTerminalDialog>(null, new DialogParameters(), options);
                var result = await dialog.Result;
                if (result != null && result.Data != null)
                {
                    terminal = result.Data as Terminal;
                }
            }
            while (terminal == null);

            Console.WriteLine("ShowSelectTerminalDialog.return: " + terminal.Name);

            return terminal;
        }

        /// <summary>
        /// Returns true at once when already connected to the requested terminal. Otherwise it
        /// disconnects and detaches both handlers before attaching them again, so a terminal switch
        /// keeps one subscription each. Any exception is shown in a message box and gives false.
        /// </summary>
        protected async Task<bool> Connect(string apiHost, int apiPort, Guid? terminalId = null)
        {
            try
            {
                if (ApiClient.IsConnected)
                {
                    if (ApiClient.TerminalId == terminalId)
                        return true;  // já conectado ao terminal correto

                    await ApiClient.DisconnectAsync();

                    ApiClient.Connected -= OnConnected;
                    ApiClient.Disconnected -= OnDisconnected;
                }

                ApiClient.Connected += OnConnected;
                ApiClient.Disconnected += OnDisconnected;

                await ApiClient.InitAsync(apiHost, apiPort, terminalId);
                return await ApiClient.TryConnectAsync(false);
            }
            catch (Exception ex)
            {
                await DialogService.ShowMessageBoxAsync("Erro", ex.Message);
                return false;
            }
        }

        private async Task OnConnected()
        {
            var clientVersion = appHelperService.RuntimeVersion;
            var serverVersion = await releaseService.GetServerVersionAsync();

            // A client older than the server, e.g. 1.2.0 against 1.3.0, forces a full page reload
            // to fetch the newer client, leaving isConnected unchanged.
            if (clientVersion < serverVersion)
            {
                NavigationManager.NavigateTo(NavigationManager.Uri, forceLoad: true);
                return;
            }

            isConnected = true;

            Terminal terminal = null;

            if (ApiClient.TerminalId != null)
            {
                terminal = await terminalService.FindByIdAsync(ApiClient.TerminalId.Value, TerminalUtil.PdaIncludes);
            }

            // Prompts when the terminal is missing, has no type, or its type code is not
            // "handheld". The chosen id is stored and Connect reconnects, which raises OnConnected
            // again. The return keeps this call from setting CurrentTerminal. A chosen terminal
            // that is not a handheld brings the prompt back on that next call.
            if((terminal == null || terminal.TerminalType == null || terminal.TerminalType.Code != "handheld"))
            {
                terminal = await ShowSelectTerminalDialog();

                await localStorage.SetItemAsync("terminalId", terminal.Id);

                await Connect(ApiClient.Domain, ApiClient.Port, terminal.Id);

                return;
            }

            // Only a handheld terminal reaches this point and becomes the layout's current
            // terminal.
            CurrentTerminal = new TerminalModel(terminal);

            isTerminalSelected = true;

            isInitializing = false;

            // Renders the change (the disconnected overlay goes after a reconnect); InvokeAsync as
            // the hub may raise this outside the renderer's sync context.
            await InvokeAsync(StateHasChanged);
        }

        private async Task OnDisconnected()
        {
            // restablece ligação à api caso tenha acontecido disconnect na pausa da app
            if (isReturningToApp)
            {
                isReturningToApp = false;

                // Clears the flag first, so only the first drop in the window is reconnected.
                isConnected = await ApiClient.TryConnectAsync(true);
            }
            // app em primeiro plano, alerta para perda de conexão
            else
            {
                isConnected = false;
            }

            // SignalR raises Closed and Reconnecting on the thread pool, outside the renderer's sync
            // context.
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Removes the layout service subscription so the service no longer calls into this
        /// component.
        /// </summary>
        public void Dispose()
        {
            layoutService.OnStateChanged -= HandleStateChanged;
        }
    }
}
