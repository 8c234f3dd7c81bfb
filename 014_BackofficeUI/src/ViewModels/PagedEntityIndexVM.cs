/*
 * Shows one entity type as a paged, searchable grid. The subclass supplies the behaviour as
 * delegates: the page query, the delete, the includes, the delete question and the columns, plus
 * CreateDetailWindow. Every reload goes through LoadDataAsync, which sends CurrentPage, PageSize
 * and SearchQuery and then writes back the page numbers the query returns. Reloads are started by
 * the constructor, by entity change events, and by the paging, search and delete commands. Add and
 * Edit only open the detail window; the grid picks up changes through the change events.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;
using System.Windows;
using Shared.Common;
using Shared.Events;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Paged, searchable list of one entity type with add, edit and delete through its detail window;
/// the shared part of CarrierIndexVM, CustomerIndexVM and EggGraderIndexVM.
/// </summary>
public abstract partial class PagedEntityIndexVM<TEntity> : BaseEntityIndexVM<TEntity>, IEntityIndexVM<TEntity>
    where TEntity : BaseDbEntity, new()
{
    /// <summary>
    /// Arguments, in order: page, page size, search text and includes.
    /// </summary>
    private readonly Func<int, int, string, string[], Task<PaginatedResult<TEntity>>> _getPaginatedAsync;
    /// <summary>
    /// Its bool result is ignored, and the list is reloaded after every confirmed delete.
    /// </summary>
    private readonly Func<TEntity, Task<bool>> _deleteAsync;
    private readonly string[] _includes;
    private readonly string _deleteQuestion;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<TEntity> Items { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TEntity selectedItem;

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    protected PagedEntityIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper,
        Func<int, int, string, string[], Task<PaginatedResult<TEntity>>> getPaginatedAsync,
        Func<TEntity, Task<bool>> deleteAsync,
        string[] includes,
        string deleteQuestion,
        ObservableCollection<DataGridColumnModel> columnDefinitions
    )
    {
        // Created before the event handler is registered and the first load starts, since both
        // fill it.
        Items = [];

        _getPaginatedAsync = getPaginatedAsync;
        _deleteAsync = deleteAsync;
        _includes = includes;
        _deleteQuestion = deleteQuestion;
        _entityEventStore = entityEventStore;

        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions = columnDefinitions;

        // Any change to these entities reloads the current page with the current search; the returned
        // task is not awaited, so overlapping loads can run.
        entityEventStore.RegisterHandler<EntitiesChangedEvent<TEntity, Guid>>(evt => LoadDataAsync());

        // Not awaited, so the constructor returns before the first page arrives.
        LoadDataAsync();
    }

    [ObservableProperty] private int currentPage = 1;
    [ObservableProperty] private int totalPages = 1;
    /// <summary>
    /// 250 rows per page. No command here changes it.
    /// </summary>
    [ObservableProperty] private int pageSize = 250;
    [ObservableProperty] private string searchQuery = string.Empty;

    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The query runs before Clear, so the old rows stay visible until the new page is
            // ready.
            PaginatedResult<TEntity> paginated = await _getPaginatedAsync(CurrentPage, PageSize, SearchQuery, _includes);

            Items.Clear();

            // The page is taken back from the result instead of the value that was sent. Whatever
            // page the query reports replaces requests like -1 from GoLast or 0 from GoPrevious on
            // the first page.
            CurrentPage = paginated.CurrentPage;
            TotalPages = paginated.TotalPages;

            foreach (TEntity item in paginated.Items)
            {
                Items.Add(item);
            }
        });
    }

    /// <summary>
    /// The detail window of the entity: empty for a new one, or showing the entity with this id.
    /// </summary>
    protected abstract Window CreateDetailWindow(Guid? id);

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        Window window = CreateDetailWindow(null);
        // ShowDialog blocks until the window closes. No reload follows here; edits reach the grid
        // through the change event handler.
        window.Owner = Window;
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
        // This check is needed even with CanEdit, because GridDoubleClick calls Edit directly and
        // skips CanExecute.
        if (SelectedItem == null)
            return;

        Window window = CreateDetailWindow(SelectedItem.Id);
        window.Owner = Window;
        window.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem != null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null)
            return;

        MessageDialogResult confirmationResult = _messageDialogService.Show(
            _deleteQuestion,
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question
        );

        if (confirmationResult != MessageDialogResult.Yes)
            return;

        // The item is passed as it stands in the grid, and the reload below runs whatever the
        // delete returns.
        await _deleteAsync(SelectedItem);
        await LoadDataAsync();
    }

    protected bool CanDelete()
    {
        return SelectedItem != null;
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
        // -1 asks for the last page. The actual number comes back in the result.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No lower bound is applied here. From page 1 this sends 0, and the result sets the page
        // shown.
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
        // The command parameter must be a boxed int; any other type throws InvalidCastException.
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
        // The search keeps CurrentPage, so starting a search from page 5 asks for page 5 of the
        // filtered results.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
