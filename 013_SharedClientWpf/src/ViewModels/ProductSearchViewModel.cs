using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Shared.Client.Wpf.ViewModels
{
    /// <summary>
    /// Search ViewModel for Product
    /// </summary>
    public partial class ProductSearchViewModel : ObservableObject, IDisposable
    {
        private readonly IProductService _productService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly ProductFilter? _filter;
        private readonly Location? _stockLocation;
        private readonly IDisposable _productChangedRegistration;

        /// <summary>
        /// Rows carry the product's current stock in the stock location, when one is given.
        /// </summary>
        public ObservableCollection<ProductModel> Items { get; } = new ObservableCollection<ProductModel>();

        /// <summary>
        /// Current page number
        /// </summary>
        [ObservableProperty]
        private int currentPage = 1;

        /// <summary>
        /// Total pages available
        /// </summary>
        [ObservableProperty]
        private int totalPages = 1;

        /// <summary>
        /// Page size
        /// </summary>
        [ObservableProperty]
        private int pageSize = 250;

        /// <summary>
        /// Search query text
        /// </summary>
        [ObservableProperty]
        private string searchQuery = string.Empty;

        /// <summary>
        /// Currently selected Product
        /// </summary>
        [ObservableProperty]
        private ProductModel? selectedItem;

        public bool ShowHasStockFilter { get; }

        /// <summary>
        /// Starts checked when the filter is shown, as a dialog without the checkbox never limits
        /// the results to products in stock.
        /// </summary>
        [ObservableProperty]
        private bool hasStock;

        /// <summary>
        /// Event raised when window should close
        /// </summary>
        public Action<bool, Product?>? RequestClose;

        public ProductSearchViewModel(ProductFilter filter = null, bool showOrderedColumn = false, bool showHasStockFilter = false, Location? stockLocation = null)
        {
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _filter = filter;
            _stockLocation = stockLocation;
            ShowHasStockFilter = showHasStockFilter;
            hasStock = showHasStockFilter;
            
            _productChangedRegistration = _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>((evt) =>
            {
                // Entity events may arrive on any thread, so the reload is posted to the UI
                // dispatcher, because Items is bound to the view and must only change there. The
                // returned task is not awaited, so a failing reload is not observed here.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => LoadDataAsync()));
            });
            
            // Load initial data synchronously for constructor
            Task.Run(async () => await LoadDataAsync()).Wait();
        }

        /// <summary>
        /// Removes the product change handler, so a closed search stops reloading.
        /// </summary>
        public void Dispose() => _productChangedRegistration.Dispose();

        /// <summary>
        /// Load paginated data
        /// </summary>
        private async Task LoadDataAsync()
        {
            // The service returns the page it actually served, so CurrentPage is taken back from
            // the result below; this lets GoLast pass -1 and GoNext or GoPrevious step past either
            // end without local bounds checks.
            // The caller's filter is copied so the stock checkbox never changes it; unchecked
            // leaves stock out of the query.
            var filter = _filter?.GetClone() ?? new ProductFilter();
            filter.HasStock = HasStock ? true : null;
            var result = await _productService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, null);
            // The stock of the page's products in the stock location, in one call.
            var stocks = _stockLocation?.Id is Guid locationId
                ? await _inventoryService.GetCurrentStockForProductsAsync(new InventoryFilter(LocationIds: [locationId], ProductIds: [.. result.Items.Select(p => p.Id!.Value)]))
                : [];
            // Items is cleared only after the query returns, so the previous page stays visible
            // while loading and a failed query leaves it in place.
            Items.Clear();
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var item in result.Items)
            {
                var model = new ProductModel(item);
                if (stocks.TryGetValue(item.Id!.Value, out var stock))
                    model.CurrentStock = stock;
                Items.Add(model);
            }
        }

        partial void OnHasStockChanged(bool value)
        {
            CurrentPage = 1;
            _ = LoadDataAsync();
        }
        
        /// <summary>
        /// Cancel and close dialog
        /// </summary>
        [RelayCommand]
        public async Task Cancel()
        {
            // false with a null product reports a cancelled dialog to whoever set RequestClose.
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }
        
        /// <summary>
        /// Confirm selection and close dialog
        /// </summary>
        [RelayCommand]
        public async Task Confirm()
        {
            // Confirm does nothing without a selection, so the dialog stays open and RequestClose
            // is not raised.
            if (SelectedItem == null)
                return;
                
            RequestClose?.Invoke(true, SelectedItem.GetEntity());
            await Task.CompletedTask;
        }
        
        /// <summary>
        /// Go to first page
        /// </summary>
        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        /// <summary>
        /// Go to last page
        /// </summary>
        [RelayCommand]
        public async Task GoLast()
        {
            // -1 is passed to the service as a request for the last page; the reloaded result then
            // replaces it with the real page number.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        /// <summary>
        /// Go to previous page
        /// </summary>
        [RelayCommand]
        public async Task GoPrevious()
        {
            CurrentPage--;
            await LoadDataAsync();
        }

        /// <summary>
        /// Go to next page
        /// </summary>
        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await LoadDataAsync();
        }

        /// <summary>
        /// Go to specific page
        /// </summary>
        [RelayCommand]
        public async Task GoPage(object page)
        {
            // The command parameter arrives as object and must be a boxed int; any other type
            // throws InvalidCastException before a load starts.
            CurrentPage = (int)page;
            await LoadDataAsync();
        }

        /// <summary>
        /// Refresh the list
        /// </summary>
        [RelayCommand]
        public async Task Refresh()
        {
            await LoadDataAsync();
        }

        /// <summary>
        /// Handle grid double-click
        /// </summary>
        [RelayCommand]
        public async Task GridDoubleClick(ProductModel selectedProduct)
        {
            // The double-clicked row is ignored; SelectedItem, kept in step by the grid binding,
            // decides what is returned.
            await Confirm();
        }

        /// <summary>
        /// Search for items
        /// </summary>
        [RelayCommand]
        public async Task Search()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }
    }
}
