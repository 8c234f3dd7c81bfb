/*
 * A WPF view model for picking one user from a paged, searchable list. The constructor subscribes
 * to user change events and starts a first load. Paging, search and refresh commands adjust
 * CurrentPage or SearchQuery where needed and then call LoadDataAsync, which refills Items and
 * takes its page numbers from the service's reply. Cancel and Confirm raise RequestClose with the
 * outcome and the chosen user, and Dispose drops the event subscription.
 */
using System.Collections.ObjectModel;
using System.Windows;

using Backoffice.Factories;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class UserSearchVM : ObservableObject, IDisposable
{
    private readonly IUserService _userService;
    public Window? Window { get; set; }
    private readonly IEntityEventStore _entityEventStore;
    private readonly IDisposable _userChangedRegistration;

    public event Action<bool, User?>? RequestClose;

    public UserSearchVM(IUserService userService, IWindowFactory windowFactory, IEntityEventStore entityEventStore)
    {
        _userService = userService;
        _entityEventStore = entityEventStore;

        // Any changed User reloads the current page with the current query; the handler does not
        // await the load.
        _userChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<User, Guid>>(evt =>
        {
            _ = LoadDataAsync();
        });

        // A constructor cannot await, so the first load starts here without being awaited.
        _ = LoadDataAsync();
    }

    /// <summary>
    /// Removes the user change handler, so a closed search stops reloading.
    /// </summary>
    public void Dispose() => _userChangedRegistration.Dispose();

    [ObservableProperty]
    public partial User? SelectedItem { get; set; }
    

    #region Commands

    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke(false, null);

        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Confirm()
    {
        // With no selection, Confirm returns without raising RequestClose, so a double-click on
        // nothing leaves the window open.
        if (SelectedItem is null)
            return;

        RequestClose?.Invoke(true, SelectedItem);

        await Task.CompletedTask;
    }
    #endregion
    


    public ObservableCollection<User> Items { get; } = [];

    [ObservableProperty]
    public partial int CurrentPage { get; set; } = 1;

    [ObservableProperty]
    public partial int TotalPages { get; set; } = 1;

    [ObservableProperty]
    public partial int PageSize { get; set; } = 250;

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    #region Commands

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // LoadDataAsync overwrites this -1 with the page number the service reports back.
        CurrentPage = -1; // Use -1 to indicate to the Repository to fetch the last page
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
        // The command parameter must be a boxed int, or this cast throws.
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
        await Confirm();
    }

    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }




    [RelayCommand]
    public async Task ClearSearch()
    {
        // Only the query is reset; CurrentPage keeps its value for the reload.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }


    private async Task LoadDataAsync()
    {
        var searchableColumns = Array.Empty<string>();
        var result = await _userService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, searchableColumns);

        // Items is cleared only after the service call has returned.
        Items.Clear();

        // Copying the result's page back means the pager shows the page actually loaded, not the
        // requested value such as -1.
        CurrentPage = result.CurrentPage;
        TotalPages = result.TotalPages;

        foreach (var item in result.Items)
        {
            Items.Add(item);
        }
    }
    #endregion
}
