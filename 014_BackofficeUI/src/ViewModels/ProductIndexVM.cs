/*
 * Backs the product list screen. It loads the product types for a filter drop-down and one page of
 * products, then merges each product's current stock into the rows it shows. LoadDataAsync runs
 * both refreshes at once. RefreshProducts builds a type filter, fetches the page with its related
 * entities, queries stock for that page's ids, and then rebuilds Items and the paging numbers on
 * the UI thread. A product change event from the event store and a change of the selected type
 * both reload the products only. The paging commands set CurrentPage before a reload, and the
 * service's returned page then replaces it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class ProductIndexVM : BaseEntityIndexVM<Product>, IEntityIndexVM<Product>
{
    /// <summary>
    /// Bound to the grid. It is cleared and refilled on every RefreshProducts, always inside the
    /// UI-thread delegate.
    /// </summary>
    public ObservableCollection<ProductModel> Items { get; } = new();

    /// <summary>
    /// Each Binding is a property path resolved against a ProductModel row. Dotted paths such as
    /// "ProductType.Name" show data only when RefreshProducts asks the service to load that
    /// reference.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    /// <summary>
    /// Replaced on each RefreshProductTypes and used here only to build ProductTypeOptions.
    /// </summary>
    private List<ProductType> _productTypes = new();

    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;

    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ProductIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        IInventoryService inventoryService,
        IMessageDialogService messageDialogService,
        IProductService productService, 
        IProductTypeService productTypeService,
        IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _inventoryService = inventoryService;
        _messageDialogService = messageDialogService;
        _productService = productService;
        _productTypeService = productTypeService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel
            {
                Header = "Referencia",
                Width = "175",
                Binding = nameof(Product.Reference)
            },
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "*",
                Binding = nameof(Product.Name)
            },
            new TextDataGridColumnModel
            {
                Header = "Tipo",
                Width = "160",
                Binding = nameof(Product.ProductType) + "." + nameof(Product.ProductType.Name)
            },
            new TextDataGridColumnModel
            {
                Header = "Controlo de Stock",
                Width = "120",
                Binding = nameof(Product.StockTrackingType) + "." + nameof(Product.StockTrackingType.Name)
            },
            new TextDataGridColumnModel
            {
                Header = "Stock Atual",
                Width = "75",
                Binding = nameof(ProductModel.CurrentStock),
                StringFormat = "N2",
                HorizontalAlignment = ColumnHorizontalAlignment.Right
            },
            new TextDataGridColumnModel
            {
                Header = "Unidade",
                Width = "150",
                Binding = nameof(Product.UOM) + "." + nameof(Product.UOM.Name)
            },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo",
                Width = "50",
                Binding = nameof(Product.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        };

        // The returned task is discarded, so the handler does not wait for the reload and does not
        // observe any exception from it.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>(evt => { _ = RefreshProducts(); });

        // Not awaited, so the constructor returns before any data arrives and the first load
        // finishes in the background.
        LoadDataAsync();
    }

    #region Proprity

    [ObservableProperty] private List<KeyValuePair<Guid?, string>> productTypeOptions = new();

    /// <summary>
    /// A change runs OnSelectedProductTypeIdChanged, which reloads the products but not the type
    /// list.
    /// </summary>
    [ObservableProperty] private Guid? selectedProductTypeId;

    [ObservableProperty] private int currentPage = 1;

    [ObservableProperty] private int totalPages = 1;

    [ObservableProperty] private int pageSize = 250;

    [ObservableProperty] private string searchQuery = string.Empty;

    /// <summary>
    /// Changing the selection re-queries CanExecute for Add, Edit and Delete, so the Edit and
    /// Delete buttons follow whether a row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private ProductModel? selectedItem = null;

    [RelayCommand]
    private void PrintLabels()
    {
        var window = new ProductLabelsPrintDialog();
        window.Owner = Window;
        window.ShowDialog();
    }

    private async Task LoadDataAsync()
    {
        // The two refreshes do not depend on each other, so they run concurrently. The method
        // completes when both are done and surfaces a failure from either.
        await Task.WhenAll(
            RefreshProductTypes(),
            RefreshProducts()
        );
    }

    #endregion

    #region ListData

    private async Task RefreshProductTypes()
    {
        // The fetch runs inside the UI-thread delegate, so the assignment to ProductTypeOptions
        // happens on the UI thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            _productTypes = await _productTypeService.GetAllAsync();

            var options = new List<KeyValuePair<Guid?, string>>
            {
                new(null, "Todos")
            };
            options.AddRange(_productTypes.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

            ProductTypeOptions = options;
        });
    }

    private async Task RefreshProducts()
    {
        // These navigation property names are passed to the service so that the dotted column
        // bindings have data to show.
        string[] referenceTypes = { nameof(Product.ProductType), nameof(Product.StockTrackingType), nameof(Product.UOM) };

        // With no type selected the list is null, meaning no restriction. A selected id becomes a
        // one-element list.
        var filter = new ProductFilter
        {
            ProductTypeIds = SelectedProductTypeId != null
                ? new List<Guid> { SelectedProductTypeId.Value }
                : null
        };

        var paginatedResults = await _productService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter,
            referenceTypes);

        // The null-forgiving Id!.Value means a returned product without an Id throws
        // InvalidOperationException here.
        var productIds = paginatedResults.Items.Select(p => p.Id!.Value).ToList();

        var inventoryFilter = new InventoryFilter { ProductIds = productIds };
        // The stock for the whole page comes from a single call keyed by product id.
        var productStocks = await _inventoryService.GetCurrentStockForProductsAsync(inventoryFilter);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();

            // The service's values win. For example, GoLast sends -1, and the page number shown is
            // whatever the service returns.
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var entity in paginatedResults.Items)
            {
                var model = new ProductModel(entity);

                // A product missing from the stock dictionary keeps ProductModel's default
                // CurrentStock.
                if (productStocks.TryGetValue(model.Id!.Value, out var stock))
                {
                    model.CurrentStock = stock;
                }

                Items.Add(model);
            }
        });
    }

    #endregion

    #region Actions

    /// <summary>
    /// ShowDialog blocks until the window closes. Owner makes the window modal over this view.
    /// </summary>
    protected void ShowProductDetailWindow(Guid? productId = null)
    {
        var window = new ProductDetailWindow(productId);
        window.Owner = Window;
        window.ShowDialog();
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    protected async Task Add()
    {
        ShowProductDetailWindow();
        // This only satisfies the async signature that the generated command uses.
        await Task.CompletedTask;
    }

    protected bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // The guard also covers calls that skip CanExecute, such as GridDoubleClick.
        if (SelectedItem == null)
        {
            return;
        }

        ShowProductDetailWindow(SelectedItem.Id);
        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null)
        {
            return;
        }

        var result = _messageDialogService.Show("Confirmação",
            $"Tem a certeza que quer apagar este produto?",
            MessageDialogButton.YesNo, MessageDialogIcon.Question);

        // Any answer other than Yes cancels the delete.
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await _productService.DeleteAsync(SelectedItem.GetEntity());

        // A full reload refreshes the type options as well as the products.
        await LoadDataAsync();
    }

    protected bool CanDelete() => SelectedItem != null;

    #endregion

    #region UI Commands

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // -1 is sent to GetPaginatedAsync as the page number. The page shown afterwards comes from
        // the result's CurrentPage.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        // There is no bounds check here, so the number goes straight to the service. From page 1
        // this requests page 0.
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
        // The double click reuses Edit and so shares its null-selection guard.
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
        // The property is set first so that the reload searches with an empty query.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }

    #endregion

    #region Other events

    /// <summary>
    /// Any exception from the refresh is caught and discarded, because an exception escaping an
    /// async void method would be rethrown on the synchronization context.
    /// </summary>
    async partial void OnSelectedProductTypeIdChanged(Guid? value)
    {
        try
        {
            await RefreshProducts();
        }
        catch
        {
        }
    }

    #endregion
}
