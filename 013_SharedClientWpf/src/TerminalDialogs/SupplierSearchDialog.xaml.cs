/*
 * Shows a paged, searchable list of suppliers and hands the one the user confirms back through
 * Result, with DialogResult set to true. The constructor resolves services, seeds the filter
 * toggles, subscribes to supplier change events for the dialog's lifetime and then starts
 * InitializeAsync, which loads the product types before the first page is queried. All list loads
 * go through RefreshItemsAsync, which builds a filter, asks the supplier service for the current
 * page and replaces Items and the paging values. Search text, toggle changes, paging commands and
 * supplier events all lead to that method.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Wpf.Components;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Shared.DI.Infrastructure;
using CloneExtensions;

namespace Shared.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class SupplierSearchDialog : TerminalDialog
{
    #region Backing fields

    private readonly ISupplierService _supplierService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IProductTypeService _productTypeService;

    private readonly SupplierFilter? _filter;
    /// <summary>
    /// Set only by Confirm, so it stays null when the dialog is cancelled or closed any other way.
    /// </summary>
    public Supplier? Result;

    /// <summary>
    /// Empty until RefreshProductTypes completes, so a list load before then sends an empty id list
    /// when HasProductTypes is true.
    /// </summary>
    private List<ProductType> _productTypes { get; set; } = [];

    #endregion

    #region Data properties

    /// <summary>
    /// Collection of Supplier entities displayed in the grid.
    /// </summary>
    public ObservableCollection<Supplier> Items { get; } = [];

    /// <summary>
    /// Raises CanExecuteChanged on ConfirmCommand so the confirm binding re-evaluates CanConfirm
    /// whenever the selection changes.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Supplier? selectedItem;

    [ObservableProperty]
    private int currentPage = 1;

    [ObservableProperty]
    private int totalPages = 1;

    [ObservableProperty]
    private int pageSize = 250;

    [ObservableProperty]
    private string searchQuery = string.Empty;

    [ObservableProperty]
    private bool showHasProductTypesFilter;

    [ObservableProperty]
    private bool hasProductTypes;

    [ObservableProperty]
    private bool showHasPendingRequestsFilter;

    [ObservableProperty]
    private bool hasPendingRequests;
    #endregion

    [SuppressMessage("Style", "MVVMTK0034:Direct field reference to [ObservableProperty] backing field")]
    public SupplierSearchDialog(SupplierFilter? filter = null,
        bool showHasProductTypesFilter = false,
        bool showHasPendingRequestsFilter = false)
    {
        // Bindings in the XAML resolve against this dialog's own properties and commands.
        DataContext = this;

        // Service Locator pattern for WPF
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();

        _filter = filter;

        // has product types initially set
        ShowHasProductTypesFilter = showHasProductTypesFilter;
        // The backing fields are set directly so no refresh starts before
        // InitializeAsync has loaded the product types.
        hasProductTypes = ShowHasProductTypesFilter;

        ShowHasPendingRequestsFilter = showHasPendingRequestsFilter;
        hasPendingRequests = ShowHasPendingRequestsFilter;

        InitializeComponent();

        // Auto-refresh list when any Supplier entity changes via events, until the dialog closes
        var supplierChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<Supplier, Guid>>((evt) =>
            Application.Current.Dispatcher.BeginInvoke(() => { _ = RefreshItemsAsync(); }));
        // The handler above goes through the application dispatcher because Items is bound to the
        // UI. Disposing the registration on Closed stops events from refreshing a dialog that is
        // gone.
        Closed += (_, _) => supplierChangedRegistration.Dispose();

        // Load reference data and initial page asynchronously (do not block DataContext setup)
        _ = InitializeAsync();
    }

    /// <summary>
    /// Product types load first because RefreshItemsAsync reads _productTypes to build
    /// ProductTypeIds.
    /// </summary>
    private async Task InitializeAsync()
    {
        await RefreshDataAsync();
        await RefreshItemsAsync();
    }

    #region Methods


    [SuppressMessage("Style", "MVVMTK0034:Direct field reference to [ObservableProperty] backing field")]
    private async Task RefreshDataAsync()
    {
        Task RefreshProductTypesTask = RefreshProductTypes();

        await Task.WhenAll(RefreshProductTypesTask);
    }

    private async Task RefreshProductTypes()
    {
        _productTypes = await _productTypeService.GetAllAsync();
    }

    [SuppressMessage("Style", "MVVMTK0034:Direct field reference to [ObservableProperty] backing field")]
    private async Task RefreshItemsAsync()
    {
        // override possible filter product type ids with user selected product types
        SupplierFilter? filter = _filter?.GetClone() ?? new SupplierFilter();
        // The caller's filter is cloned so these overrides never change _filter. Any
        // ProductTypeIds it carried are always replaced: with every loaded product type id when
        // the toggle is on, otherwise with null.
        filter.ProductTypeIds = HasProductTypes
            ? _productTypes
                .Select(x => x.Id!.Value)
                .ToList()
            : null;

        // An unchecked toggle gives null, which leaves the criterion out rather than asking for
        // suppliers without pending requests.
        filter.HasPendingRequests = HasPendingRequests
            ? true
            : null;

        // The "Country" entry is passed alongside the filter on every page request.
        PaginatedResult<Supplier> result = await _supplierService.GetPaginatedAsync(
            pageNumber: CurrentPage,
            pageSize: PageSize,
            search: SearchQuery,
            filter,
            ["Country"]);

        // Reset fields
        Items.Clear();
        // The page the service reports replaces the requested one. GoLast sends -1, and after this
        // line CurrentPage holds the real page number.
        CurrentPage = result.CurrentPage;
        TotalPages = result.TotalPages;

        foreach (Supplier item in result.Items)
        {
            Items.Add(item);
        }
    }

    /// <summary>
    /// Clearing an already empty query gives equal values, and nothing is reloaded.
    /// </summary>
    async partial void OnSearchQueryChanged(string? oldValue, string newValue)
    {
        if (newValue == oldValue)
            return;

        await RefreshItemsAsync();
    }

    async partial void OnHasProductTypesChanged(bool oldValue, bool newValue)
    {
        await RefreshItemsAsync();
    }

    async partial void OnHasPendingRequestsChanged(bool oldValue, bool newValue)
    {
        await RefreshItemsAsync();
    }
    #endregion

    #region Command handlers

    [RelayCommand]
    public void Cancel()
    {
        Close();
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        // GridDoubleClick calls this directly without checking CanConfirm, so the null check is
        // repeated here.
        if (SelectedItem == null)
            return;

        // DialogResult is set before Close so the code that showed the dialog sees true, with
        // Result already filled.
        this.DialogResult = true;
        Result = SelectedItem;
        Close();
    }

    private bool CanConfirm()
    {
        return SelectedItem != null;
    }


    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // The -1 is sent to the service as is, and RefreshItemsAsync then overwrites it with the
        // page the result reports.
        CurrentPage = -1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // The decremented value is sent without a bounds check. The result's CurrentPage then
        // replaces it.
        CurrentPage--;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPage(object page)
    {
        // The command parameter must be a boxed int, because the cast throws for any other type.
        CurrentPage = (int)page;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public void GridDoubleClick(Supplier selectedSupplier)
    {
        // This follows the same path as the confirm command, so an empty selection does nothing.
        Confirm();
    }

    [RelayCommand]
    public async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public void ClearSearch()
    {
        // Setting the property fires OnSearchQueryChanged, which reloads the list unless the query
        // was already empty.
        SearchQuery = string.Empty;
    }

    #endregion
}
