/*
 * Shows a paged, searchable list of users: each load asks ApiUserService for one page using
 * CurrentPage, PageSize and SearchQuery, then refills Items on the UI thread with the page number
 * and page count the service returns. Navigation, search, refresh and delete commands change that
 * state and reload through the same method. Any User EntityChangedEvent from the event store also
 * triggers a reload. Add and Edit open a modal UserDetailWindow owned by this view model's window.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;

namespace Backoffice.UI.ViewModels;

public partial class UserIndexVM : BaseEntityIndexVM<User>, IEntityIndexVM<User>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ApiUserService _userService;
    private readonly IUIThreadHelper _uiThreadHelper;
    public ObservableCollection<User> Items { get; }

    /// <summary>
    /// Changing the selection re-queries CanExecute on EditCommand and DeleteCommand, so bound
    /// buttons follow CanEdit and CanDelete.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(EditCommand)), NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private User? selectedItem;

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    #region CTOR
    public UserIndexVM(IEntityEventStore entityEventStore, IMessageDialogService messageDialogService, ApiUserService userService, IUIThreadHelper uiThreadHelper)
    {
        Items = new ObservableCollection<User>();
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _userService = userService;
        _uiThreadHelper = uiThreadHelper;
        #region Columns
        ObservableCollection<DataGridColumnModel> columns = new ObservableCollection<DataGridColumnModel>();
        // Each Binding is a User property name taken with nameof, so renaming a property breaks
        // the build rather than the binding. The star widths give Name and E-mail twice the share
        // of Username, while Ativo is fixed at 50.
        columns.Add(new TextDataGridColumnModel() { Header = "Utilizador", Width = "*", Binding = nameof(User.Username) });
        columns.Add(new TextDataGridColumnModel() { Header = "Nome", Width = "2*", Binding = nameof(User.Name) });
        columns.Add(new TextDataGridColumnModel() { Header = "E-mail", Width = "2*", Binding = nameof(User.Email) });
        columns.Add(new BoolSymbolDataGridColumnModel() { Header = "Ativo", Width = "50", Binding = nameof(User.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center });

        ColumnDefinitions = columns;
        #endregion

        // Every User change event reloads the current page, whichever user changed.
        _entityEventStore.RegisterHandler<EntityChangedEvent<User, Guid>>(evt => LoadDataAsync());

        LoadDataAsync();
    }
    #endregion

    #region Pagination

    [ObservableProperty] private int currentPage = 1;
    [ObservableProperty] private int totalPages = 1;
    [ObservableProperty] private int pageSize = 250;

    private async Task LoadDataAsync()
    {
        // Fetching and updating Items and the page properties happen inside the UI-thread delegate
        // because they are bound. Items is cleared only after the result arrives, so the old rows
        // stay visible until then.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var result = await _userService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

            Items.Clear();
            // The service's page values replace the requested ones, so GoLast's -1 becomes
            // whatever page the result reports.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var item in result.Items)
            {
                Items.Add(item);
            }
        });
    }

    [ObservableProperty] private string searchQuery = string.Empty;

    #region Commands

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var detailWindow = new UserDetailWindow();

        detailWindow.Owner = this.Window;
        // ShowDialog blocks until the window closes. The awaited Task.CompletedTask only satisfies
        // the async signature.
        detailWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem == null)
        {
            return;
        }

        var detailWindow = new UserDetailWindow(SelectedItem.Id);

        detailWindow.Owner = this.Window;
        detailWindow.ShowDialog();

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
        {
            return;
        }

        // Any result other than Yes cancels the delete.
        if (_messageDialogService.Show("Tem a certeza que quer apagar este utilizador?", "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        await _userService.DeleteAsync(SelectedItem);
        await LoadDataAsync();
    }

    protected bool CanDelete()
    {
        return SelectedItem != null;
    }

    #endregion

    #region Index

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // The value -1 is passed unchanged to GetPaginatedAsync.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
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
        // The command parameter must be a boxed int, or the cast throws InvalidCastException.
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
        // Double-click reuses Edit, which returns quietly when nothing is selected.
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
        // The query is cleared before loading, so the request carries an empty search.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
    #endregion
    #endregion
}
