/*
 * View model for a vehicle picker. It loads one page of vehicles from the vehicle service,
 * filtered by the search text, into Items. It reloads whenever the entity event store reports
 * vehicle changes. Paging and search commands change CurrentPage or SearchQuery and then reload,
 * and the page numbers the service returns overwrite CurrentPage and TotalPages. Confirm and
 * Cancel raise RequestClose with a success flag and the chosen vehicle. Dispose removes the change
 * handler.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common;
using Shared.Events;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Interfaces;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class VehicleSearchVM : ObservableObject, IDisposable
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IVehicleService _vehicleService;
    private readonly IDisposable _vehiclesChangedRegistration;

    public System.Windows.Window Window { get; set; }
    public event Action<bool, Vehicle> RequestClose;

    public ObservableCollection<Vehicle> Items { get; } = new();
    [ObservableProperty]
    private Vehicle selectedItem;


    #region Pagination
    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    #endregion

    public VehicleSearchVM(
        IEntityEventStore entityEventStore, 
        IUIThreadHelper uiThreadHelper, 
        IVehicleService vehicleService)
    {
        _entityEventStore = entityEventStore;
        _uiThreadHelper = uiThreadHelper;
        _vehicleService = vehicleService;

        // Any vehicle change event starts a reload of the current page and query. The handler does
        // not await it.
        _vehiclesChangedRegistration = _entityEventStore.RegisterHandler<EntitiesChangedEvent<Vehicle, Guid>>(evt =>
        {
            LoadDataAsync();
        });

        LoadDataAsync();
    }

    /// <summary>
    /// Removes the vehicle change handler, so a closed search stops reloading.
    /// </summary>
    public void Dispose() => _vehiclesChangedRegistration.Dispose();
    
    /// <summary>
    /// The fetch and the collection updates run inside RunOnUIThreadAsync, so the bound Items
    /// collection is changed on the UI thread. Items is cleared only after the fetch returns, so
    /// the old page stays visible while the query runs.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            string[] includes = [];
            var result = await _vehicleService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, includes);
            
            Items.Clear();
            // The requested page is replaced by the page the service reports. For example, GoLast
            // asks for -1, and CurrentPage then shows whatever page number the result carries.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
           
            foreach (var item in result.Items)
            {
                Items.Add(item);
            }
        });
    }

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
        // Without a selection the dialog stays open. A grid double-click goes through this same
        // check.
        if (SelectedItem == null)
        {
            return;
        }
        RequestClose?.Invoke(true, SelectedItem);
        await Task.CompletedTask;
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
        // -1 is passed to the service as is. The real page number comes back through the result.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // The value sent is simply one less than the current page, for example 3 to 2; on page 1
        // it sends 0. GoNext likewise sends the current page plus one.
        CurrentPage = CurrentPage - 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage = CurrentPage + 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPage(object page)
    {
        // The parameter must be a boxed int. Any other type throws InvalidCastException before the
        // load.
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
        // Reloads with the new query but leaves CurrentPage unchanged, so a search started on page
        // 4 asks for page 4 of the filtered results.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // ClearSearch also keeps the current page when it reloads the unfiltered list.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
    #endregion
}
