/*
 * A paged, searchable grid of egg sizes. The constructor defines four grid columns, subscribes to
 * egg size change events so the list reloads itself, and starts a first load without waiting for
 * it. LoadDataAsync asks the service for one page using CurrentPage, PageSize and SearchQuery,
 * then replaces Items and the page counters on the UI thread. Edit, double-click, refresh, search
 * and clear-search are active; add, delete and every page navigation command use CanAlwaysFalse
 * and stay disabled.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class EggSizeIndexVM : BaseEntityIndexVM<EggGrader>, IEntityIndexVM<EggGrader>
{
    private readonly IEggSizeService _eggSizeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    [ObservableProperty] private bool isExportable;

    /// <summary>
    /// Changing the selection raises CanExecuteChanged on EditCommand, so the edit button enables
    /// or disables as rows are picked.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    private EggSize? selectedItem;

    public ObservableCollection<EggSize> Items { get; } = new();

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    public EggSizeIndexVM(
        IEggSizeService eggSizeService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _eggSizeService = eggSizeService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Initialize column definitions
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel
            {
                // Bindings use nameof, so renaming an EggSize property updates the columns too.
                // The weight format "0.######" shows up to six decimals and drops trailing zeros:
                // 53.5 shows as "53.5" and 60 as "60".
                Header = "Codigo",
                Width = "50",
                Binding = nameof(EggSize.Code)
            },
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "*",
                Binding = nameof(EggSize.Name)
            },
            new TextDataGridColumnModel
            {
                Header = "Peso Mínimo",
                Width = "*",
                Binding = nameof(EggSize.MinWeight),
                StringFormat = "0.######",
                HorizontalAlignment = ColumnHorizontalAlignment.Right
            },
            new TextDataGridColumnModel
            {
                Header = "Peso Máximo",
                Width = "*",
                Binding = nameof(EggSize.MaxWeight),
                StringFormat = "0.######",
                HorizontalAlignment = ColumnHorizontalAlignment.Right
            }
        };

        // The handler ignores the event's contents and reloads the current page with the current
        // search. The reload is queued on the UI thread and its task is not awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<EggSize, Guid>>(evt =>
        {
            _uiThreadHelper.RunOnUIThreadAsync(() => LoadDataAsync());
        });

        // The task is discarded, so exceptions from this first load are not observed here.
        _ = LoadDataAsync();
    }

    [ObservableProperty] private int currentPage = 1;

    [ObservableProperty] private int totalPages = 1;

    /// <summary>
    /// Each request fetches at most 250 rows.
    /// </summary>
    [ObservableProperty] private int pageSize = 250;

    [ObservableProperty] private string searchQuery = string.Empty;

    private async Task LoadDataAsync()
    {
        // The page numbers are taken back from the service's result rather than kept as sent, so
        // the service's page values replace the local ones.
        var paginatedResults = await _eggSizeService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);
        
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // The list is cleared and refilled on the UI thread because the grid is bound to this
            // collection, and each Add raises its own change notification.
            Items.Clear();
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    protected async Task Add()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;
        // Id must have a value, or reading Value throws. ShowDialog blocks until the modal detail
        // window closes.
        Window detailWindow = new Views.EggSizeDetailWindow(SelectedItem.Id.Value) { Owner = Window };
        detailWindow.ShowDialog();
        
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        if (SelectedItem is null) return false;
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task GoFirst()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task GoLast()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task GoPrevious()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task GoNext()
    {
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanAlwaysFalse))]
    public async Task GoPage(object page)
    {
        await Task.CompletedTask;
    }

    /// <summary>
    /// Returning false keeps the commands bound to this disabled; their bodies do nothing.
    /// </summary>
    protected bool CanAlwaysFalse()
    {
        return false;
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Double-click takes the same path as Edit, including its check for no selection.
        await Edit();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Search()
    {
        // Uses the SearchQuery value already set, and does not reset CurrentPage.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // The query is reset before reloading so the service receives an empty filter; CurrentPage
        // is left unchanged.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
