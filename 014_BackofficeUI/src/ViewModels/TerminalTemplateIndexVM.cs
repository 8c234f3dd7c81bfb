/*
 * Lists terminal templates a page at a time for an index grid. Paging, search, refresh, delete and
 * entity-change events all end in LoadDataAsync, which fetches one page using CurrentPage,
 * PageSize and SearchQuery, then replaces Items and takes back the page numbers the service
 * reports. Add and Edit open a modal detail window and do not reload the grid themselves.
 * SelectedItem decides whether Edit and Delete can run.
 */
namespace Backoffice.UI.ViewModels;

using System.Collections.ObjectModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Wpf.Common;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

public partial class TerminalTemplateIndexVM : BaseEntityIndexVM<TerminalTemplate>, IEntityIndexVM<TerminalTemplate>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ITerminalTemplateService _terminalTemplateService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<TerminalTemplate> Items { get; } = [];

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; } =
    [
        new TextDataGridColumnModel
        {
            Header = "Nome",
            Width = "*",
            Binding = "Name"
        }
    ];

    public TerminalTemplateIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        ITerminalTemplateService terminalTemplateService,
        IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _terminalTemplateService = terminalTemplateService;
        _uiThreadHelper = uiThreadHelper;

        // Every change event for a template reloads the current page; the first load is started
        // without awaiting because a constructor cannot await.
        _entityEventStore.RegisterHandler<EntityChangedEvent<TerminalTemplate, Guid>>(OnEntityChanged);
        _ = LoadDataAsync();
    }

    #region Paginação e Pesquisa
    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    private async Task LoadDataAsync()
    {
        // The fetch and the refill both run through the UI-thread helper, so the bound Items
        // collection is only modified on the UI thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var result = await _terminalTemplateService.GetPaginatedAsync(
                CurrentPage,
                PageSize,
                SearchQuery,
                Array.Empty<string>());

            Items.Clear();
            // The page number the service returns replaces the requested one, so GoLast's -1 or an
            // out-of-range request from GoPrevious or GoNext becomes whatever page the service
            // reports.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
            foreach (var item in result.Items) Items.Add(item);
        });
    }

    #endregion

    #region Commands Header
    /// <summary>
    /// A change of selection re-evaluates the can-execute state of Edit and Delete.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TerminalTemplate? selectedItem;

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the window for a new template; ShowDialog blocks until the window
        // closes.
        var window = new TerminalTemplateDetailWindow(default(Guid?)) { Owner = Window };
        window.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;
        var window = new TerminalTemplateDetailWindow(SelectedItem.Id) { Owner = Window };
        window.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        var dialogResult = _messageDialogService.Show("Tem a certeza que quer apagar este modelo?", "Confirmação",
            MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (dialogResult is not MessageDialogResult.Yes) return;

        // After the delete the same page is reloaded, and the page number is taken from the
        // service's answer.
        await _terminalTemplateService.DeleteAsync(SelectedItem);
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
        // -1 is passed to the service as the requested page rather than a real page number.
        CurrentPage = -1;

        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // There is no lower bound here; from page 1 this requests page 0.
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
        // The command parameter must be a boxed int, otherwise the cast throws
        // InvalidCastException.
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
        // Reuses Edit, including its guard against a missing selection.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // CurrentPage is kept, so clearing the search reloads the same page number without the
        // filter.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
    #endregion

    private void OnEntityChanged(EntityChangedEvent<TerminalTemplate, Guid> evt)
    {
        // The reload is fire-and-forget, so this handler returns before the grid is refilled.
        _ = LoadDataAsync();
    }
}
