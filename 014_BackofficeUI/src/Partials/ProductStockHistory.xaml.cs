/*
 * Shows the stock movement history of one product, filtered by warehouse and an optional date
 * range. The constructor resolves the services, binds the layout to the control itself and starts
 * loading the warehouse list. Setting the ProductId dependency property, or changing the
 * warehouse, start date or end date, each call RefreshList, which rebuilds the filter from the
 * current values and replaces StockHistory. Both loaders run their work through the UI thread
 * helper, so the bound lists change on the UI thread.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Partials
{
    [ObservableObject]
    public partial class ProductStockHistory : UserControl
    {
        /// <summary>
        /// Resolved from the service locator in the constructor; in design mode they are never set.
        /// </summary>
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly IProductService _productService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Defaults to null; any change, including from a binding, triggers a history reload
        /// through OnProductIdChanged.
        /// </summary>
        public static readonly DependencyProperty ProductIdProperty = DependencyProperty.Register(nameof(ProductId), typeof(Guid?), typeof(ProductStockHistory), new PropertyMetadata(null, OnProductIdChanged));

        public Guid? ProductId
        {
            get => (Guid?)GetValue(ProductIdProperty);
            set => SetValue(ProductIdProperty, value);
        }

        [ObservableProperty]
        protected List<Location> warehouses = [];

        [ObservableProperty]
        protected Location? selectedWarehouse;

        [ObservableProperty]
        protected DateTime? startDate;

        [ObservableProperty]
        protected DateTime? endDate;

        [ObservableProperty]
        protected List<StockMovement> stockHistory = [];

        [ObservableProperty]
        private bool isProductPackagingColumnVisible;

        public ProductStockHistory()
        {
            InitializeComponent();

            // Stops before any service lookup, so the designer can render the control without a
            // service container.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Bindings inside LayoutRoot resolve against this control's generated observable
            // properties.
            LayoutRoot.DataContext = this;
            InitializeAsync();
        }

        private static void OnProductIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ProductStockHistory)d).RefreshList();
        }

        private async Task InitializeAsync()
        {
            await RefreshData();

            // Picks the leading null-Id entry, and the change handler then loads the history for
            // all warehouses.
            SelectedWarehouse = Warehouses.FirstOrDefault();
        }

        private async Task RefreshData()
        {
            await Task.WhenAll(
                RefreshWarehouses()
            );
        }

        private async Task RefreshWarehouses()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Warehouses.Clear();

                // Only locations reported as holding stock are listed.
                var items = await _locationService.GetAllAsync(filter: new LocationFilter { HasStock = true });

                // Keeps the current selection's Id so it can be selected again in the rebuilt
                // list.
                var selectedWarehouseId = SelectedWarehouse?.Id;
                SelectedWarehouse = null;

                // The entry with a null Id stands for every warehouse and always comes first.
                Warehouses.Add(new Location()
                {
                    Id = null,
                    Name = "[Todos os armazens]"
                });

                foreach (var item in items)
                {
                    Warehouses.Add(item);
                }

                // Assigns a new list instance, because List itself raises no change notification
                // and bound controls would not refresh otherwise.
                Warehouses = [.. Warehouses];

                if (selectedWarehouseId != null)
                {
                    SelectedWarehouse = Warehouses.FirstOrDefault(u => u.Id == selectedWarehouseId);
                }
            });
        }

        private async Task RefreshList()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // With no product set, the history is cleared and no services are called.
                if (ProductId == null)
                {
                    StockHistory = [];
                    return;
                }

                var product = await _productService.FindByIdAsync((Guid)ProductId, ["ProductType"]);

                if (product == null || product.ProductType == null)
                {
                    this.StockHistory = new List<StockMovement>();
                    return;
                }

                // The packaging column is shown only for products whose type code matches this
                // value.
                IsProductPackagingColumnVisible = product.ProductType.Code == "packagedegg";

                var filter = new InventoryFilter()
                {
                    LocationIds = SelectedWarehouse?.Id != null ? [(Guid)SelectedWarehouse.Id] : null,
                    ProductIds = [(Guid)ProductId],
                    StartDate = StartDate,
                    EndDate = EndDate
                };

                try
                {
                    StockHistory = await _inventoryService.GetStockHistoryAsync(filter);
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and the previously loaded history stays in
                    // place.
                    MessageBox.Show(ex.Message);
                }
            });
        }

        /// <summary>
        /// Each of these handlers reloads the history with the new filter value.
        /// </summary>
        partial void OnSelectedWarehouseChanged(Location? oldValue, Location? newValue)
        {
            RefreshList();
        }

        partial void OnStartDateChanged(DateTime? oldValue, DateTime? newValue)
        {
            RefreshList();
        }

        partial void OnEndDateChanged(DateTime? oldValue, DateTime? newValue)
        {
            RefreshList();
        }
    }
}
