/*
 * Shows drivers one page at a time in a WPF data grid and offers add, edit, delete, paging and
 * search commands. Every reload goes through LoadDataAsync, which runs on the UI thread. It asks
 * the driver service for the page set by CurrentPage, PageSize and SearchQuery, with vehicle and
 * employee loaded. It then replaces Items and takes the page numbers back from the service's
 * result. The paging commands only change CurrentPage before reloading, and a handler registered
 * in the constructor reloads on each driver-changed event.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Windows.Data;

namespace Backoffice.UI.ViewModels;

#region Drivers IndexVM

public partial class DriverIndexVM: BaseEntityIndexVM<Shared.Common.Entities.Driver>, IEntityIndexVM<Shared.Common.Entities.Driver>
{
    #region Start

    private readonly IDriverService _driverService;

    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    #endregion

    #region Actions

    #region DataGrid

    public ObservableCollection<Driver> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    #endregion

    #region Selected item

    /// <summary>
    /// The two attributes make Edit and Delete re-check their CanExecute whenever the selection
    /// changes, so both stay disabled until a row is selected.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(EditCommand))] [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Driver? selectedItem;

    #endregion


    #endregion

    public DriverIndexVM(IEntityEventStore entityEventStore,
                                 ExportService exportService,
                                 ImportService importService,
                                 IDriverService driverService,
                                 IMessageDialogService messageDialogService,
                                 IUIThreadHelper uiThreadHelper)
    {
        _driverService = driverService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        Items = new ObservableCollection<Driver>();

        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código",  Width = "75", Binding = "Code", IsSortable = true},
            new TextDataGridColumnModel { Header = "Nome",    Width = "2*", Binding = "Name"},
            new TextDataGridColumnModel { Header = "Viatura Predefinida",    Width = "*", Binding = $"{nameof(Driver.Vehicle)}.{nameof(Vehicle.Model)}" },
            new TextDataGridColumnModel { Header = "Funcionário Associado",    Width = "*", Binding = $"{nameof(Driver.Employee)}.{nameof(Employee.Name)}" },
            new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = "IsActive", HorizontalAlignment = ColumnHorizontalAlignment.Center }
        };

        // The event's content is ignored; any driver change reloads the current page with the
        // current search text.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Driver, Guid>>(evt => LoadDataAsync());

        // The first load starts here, and the constructor returns without awaiting it, so Items is
        // filled once the page arrives.
        LoadDataAsync();
    }

    #region Pagination & Search

    [ObservableProperty] private int currentPage = 1;
    [ObservableProperty] private int totalPages = 1;
    /// <summary>
    /// Number of drivers requested per page.
    /// </summary>
    [ObservableProperty] private int pageSize = 250;

    [ObservableProperty] private string searchQuery = string.Empty;

    #endregion

    #region Actions

    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // These names must match navigation properties of Driver; they supply the two grid
            // columns bound through Vehicle and Employee.
            var includes = new[]
            {
                nameof(Driver.Vehicle),
                nameof(Driver.Employee)
            };

            var paginatedResult = await _driverService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, includes);

            // Clearing first makes the grid show only the new page; ObservableCollection change
            // notifications reach the grid, which is why this runs on the UI thread.
            Items.Clear();

            // The page numbers come back from the result, so a requested value such as the -1 from
            // GoLast is replaced by the page the service actually returned.
            CurrentPage = paginatedResult.CurrentPage;
            TotalPages = paginatedResult.TotalPages;

            foreach (var item in paginatedResult.Items)
                Items.Add(item);
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public Task Add()
    {
        // ShowDialog blocks until the detail window closes; owning it by this view's Window keeps
        // it above the list.
        var window = new DriverDetailWindow();
        window.Owner = Window;
        window.ShowDialog();
        return Task.CompletedTask;
    }

    protected bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;

        var window = new DriverDetailWindow(SelectedItem.Id);
        window.Owner = this.Window;
        window.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        // Only an explicit Yes proceeds; any other answer leaves the driver untouched.
        if (_messageDialogService.Show(
                "Tem a certeza que quer apagar este motorista?",
                "Confirmação",
                MessageDialogButton.YesNo,
                MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        await _driverService.DeleteAsync(SelectedItem);

        await LoadDataAsync();
    }

    protected bool CanDelete() => SelectedItem is not null;

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // -1 is sent to the service as the requested page; the page shown is whatever CurrentPage
        // the result carries.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // No bound is checked here: from page 1 this requests page 0, and the result's CurrentPage
        // then overwrites it.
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
        // The command parameter must be a boxed int; a string such as "3" would make this cast
        // throw.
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
        // Reuses Edit, so a double-click with no selected row does nothing.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // Keeps the current page number, so a new query is requested at that page rather than page
        // 1.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Emptying the query before reloading returns the unfiltered list at the current page.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }

    #endregion
}

#endregion
