/*
 * Backs a paged grid of terminals that shows each terminal's live connection state. The
 * constructor defines the grid columns, subscribes to entity events and starts the first load.
 * LoadDataAsync is the single refresh path: on the UI thread it asks the hub which terminal ids
 * are connected, fetches one page of terminals, then rebuilds Items, marking each row connected
 * when its id is in that set. Paging, search and delete commands change CurrentPage or SearchQuery
 * first and then call LoadDataAsync. Connect and disconnect events only flip the flag on rows
 * already loaded.
 */
using System.Collections.ObjectModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using ThrottleDebounce;
using MessageDialogResult = Shared.Ui.Enums.MessageDialogResult;

namespace Backoffice.UI.ViewModels;

public partial class TerminalIndexVM : BaseEntityIndexVM<Terminal>, IEntityIndexVM<Terminal>
{
    private readonly ApiHubService _apiHubService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ITerminalService _terminalService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// The generated property tells EditCommand and DeleteCommand to re-evaluate CanExecute
    /// whenever the selection changes, so those buttons follow the selection.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand), nameof(DeleteCommand))]
    private TerminalModel? selectedItem;

    public TerminalIndexVM(ApiHubService apiHubService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        ITerminalService terminalService,
        IUIThreadHelper uiThreadHelper)
    {
        _apiHubService = apiHubService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _terminalService = terminalService;
        _uiThreadHelper = uiThreadHelper;

        // Bindings are property paths on TerminalModel. The Tipo and Local columns go through
        // TerminalType.Name and Location.Name, which is why LoadDataAsync asks the service to
        // include both.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel { Header = "Código", Width = "50", Binding = nameof(TerminalModel.Code) },
            new TextDataGridColumnModel { Header = "Nome", Width = "2*", Binding = nameof(TerminalModel.Name) },
            new TextDataGridColumnModel
            {
                Header = "Tipo", Width = "*", Binding = $"{nameof(TerminalModel.TerminalType)}.{nameof(TerminalModel.TerminalType.Name)}"
            },
            new TextDataGridColumnModel
            {
                Header = "Local", Width = "*", Binding = $"{nameof(TerminalModel.Location)}.{nameof(TerminalModel.Location.Name)}"
            },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo", Width = "50", Binding = nameof(TerminalModel.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            },
            new StatusIndicatorDataGridColumnModel { Header = "", Width = "25", Binding = nameof(TerminalModel.IsConnected) }
        ];

        // Any change to Terminal entities reloads the whole current page. The returned task is not
        // awaited.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>(evt =>
        {
            LoadDataAsync();
        });

        // Terminals that are not on the current page are ignored here; their connection state is
        // read from the hub on the next load.
        _entityEventStore.RegisterHandler<TerminalConnectedEvent>(evt =>
        {
            var model = Items.FirstOrDefault(x => x.Id == evt.Terminal.Id);

            if (model is not null)
            {
                model.IsConnected = true;
            }
        });

        _entityEventStore.RegisterHandler<TerminalDisconnectedEvent>(evt =>
        {
            var model = Items.FirstOrDefault(x => x.Id == evt.Terminal.Id);

            if (model is not null)
            {
                model.IsConnected = false;
            }
        });

        // Starts the first load without awaiting it, so the constructor returns before any data
        // arrives.
        LoadDataAsync();
    }

    public ObservableCollection<TerminalModel> Items { get; } = [];

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    /// <summary>
    /// The connected ids are fetched before the page, and Items is cleared only after both awaits,
    /// so the old rows stay visible until new data is ready.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var includes = new string[] { nameof(Terminal.Location), nameof(Terminal.TerminalType) };

            var connectedTerminalIds = await _apiHubService.GetConnectedTerminalIdsAsync();

            var r = await _terminalService.GetPaginatedAsync(CurrentPage,
                PageSize,
                SearchQuery, includes: includes);

            Items.Clear();

            // The requested page number is replaced by the one the service reports, so whatever
            // GoLast, GoPrevious or GoNext set ends up as the page actually returned.
            CurrentPage = r.CurrentPage;
            TotalPages = r.TotalPages;

            foreach (var item in r.Items)
            {
                // Assumes every returned terminal has an Id. For example, with connected ids {A},
                // row A is shown connected and row B is not.
                Items.Add(new TerminalModel(item)
                {
                    IsConnected = connectedTerminalIds.Contains(item.Id!.Value)
                });
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Passes null rather than an Id, unlike Edit. ShowDialog blocks, and no reload follows, so
        // the list changes only through the entity change handler or a refresh.
        var view = new TerminalDetailWindow(null)
        {
            Owner = Window
        };

        view.ShowDialog();

        // Only gives the async method an await; the work above is synchronous.
        await Task.CompletedTask;
    }

    protected bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // Needed because GridDoubleClick calls Edit directly and skips the CanExecute check.
        if (SelectedItem is null)
        {
            return;
        }

        var view = new TerminalDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };

        view.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null)
        {
            return;
        }

        var result = _messageDialogService.Show("Tem a certeza que quer apagar este terminal?", "Confirmação",
            MessageDialogButton.YesNo, MessageDialogIcon.Question);

        // Any answer other than Yes, including closing the dialog, cancels the delete.
        if (result is not MessageDialogResult.Yes)
        {
            return;
        }

        await _terminalService.DeleteAsync(SelectedItem.GetEntity());

        // Reloads so that the deleted row disappears and the page count is updated.
        await LoadDataAsync();
    }

    protected bool CanDelete()
    {
        return SelectedItem is not null;
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // -1 is handed to the service as the page number; the page it returns then replaces this
        // value.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // Not clamped here; LoadDataAsync overwrites CurrentPage with the page the service
        // returns.
        CurrentPage--;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPage(object page)
    {
        // The command parameter must be a boxed int, or the unboxing cast throws.
        CurrentPage = (int)page;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // Keeps the current page, so a new query is applied at the page the user was on.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clears the query before reloading, so the reload lists terminals without a text filter.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
