/*
 * Shows vehicles one page at a time in a searchable grid and lets the user add, edit or delete
 * them. Every path that changes what is shown ends in LoadDataAsync. It asks the vehicle service
 * for the page given by CurrentPage, PageSize and SearchQuery, then rebuilds Items from the
 * result. Reloads also happen once at construction and whenever the event store publishes a
 * vehicle change event. Adding and editing use a modal detail window, and deleting asks for
 * confirmation first.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;
using System.Windows;
using Backoffice.UI.Views;

namespace Backoffice.UI.ViewModels;

public partial class VehicleIndexVM : BaseEntityIndexVM<Vehicle>, IEntityIndexVM<Vehicle>
{
    private readonly IVehicleService _vehicleService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<Vehicle> Items { get; } = [];
    /// <summary>
    /// Each Binding string is a Vehicle property path that the grid resolves at runtime, so
    /// renaming those properties breaks these columns silently.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; } = new()
    {
        new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = "Model" },
        new TextDataGridColumnModel { Header = "Matrícula", Width = "100", Binding = "LicensePlate" },
        new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = "IsActive", HorizontalAlignment = ColumnHorizontalAlignment.Center }
    };

    /// <summary>
    /// The generated SelectedItem property raises CanExecuteChanged on Edit and Delete, so their
    /// buttons enable and disable as the selection changes.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Vehicle? selectedItem;

    public VehicleIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        IVehicleService vehicleService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper
    )
    {
        _vehicleService = vehicleService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;
        // The returned task is not awaited, so a change event starts a reload and does not wait
        // for it to finish.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Vehicle, Guid>>(evt => LoadDataAsync());

        LoadDataAsync();
    }

    #region Pagination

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
        // Running on the UI thread is needed because Items and the paging properties are bound to
        // the view.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var vehicles = await _vehicleService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

            Items.Clear();

            // The page number reported by the result overwrites the requested one. A request for
            // -1 from GoLast, or 0 from GoPrevious on page 1, ends up holding whatever page the
            // service returned.
            CurrentPage = vehicles.CurrentPage;
            TotalPages = vehicles.TotalPages;

            foreach (var vehicle in vehicles.Items)
            {
                Items.Add(vehicle);
            }
        });
    }

    #endregion Pagination

    #region Commands

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Passing null opens the window for a new vehicle. The list is not reloaded here; it
        // updates when a change event arrives or on Refresh.
        var window = new VehicleDetailWindow(null);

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
        var window = new VehicleDetailWindow(SelectedItem);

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
        // The command can still be invoked directly when CanDelete is false, so the selection is
        // checked again here.
        if (SelectedItem == null)
            return;

        var result = _messageDialogService.Show("Tem a certeza que quer apagar esta viatura?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);

        if (result != MessageDialogResult.Yes)
            return;

        // The service call and reload are awaited in order, so the grid never shows the deleted
        // row after this returns.
        await _vehicleService.DeleteAsync(SelectedItem);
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
        // The parameter must be a boxed int, or the cast throws.
        CurrentPage = (int)page!;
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
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // The query is cleared before reloading, so the next fetch is unfiltered.
        SearchQuery = String.Empty;
        await LoadDataAsync();
    }

    #endregion Commands

}
