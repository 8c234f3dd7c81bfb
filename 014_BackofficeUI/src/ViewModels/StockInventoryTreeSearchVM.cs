using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Interfaces;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// One bucket label (e.g. the location name) and the leaf stock rows it contains. Records give
    /// value-based <see cref="object.GetHashCode"/>/<see cref="object.Equals(object)"/> for free.
    /// </summary>
    public sealed record StockItemGroup2(string Label, List<StockLevel> Items, bool SortLast);

    /// <summary>
    /// One node rendered by the stock-level tree. The columns (location / product / lot / HU / unit)
    /// are plain read/write properties, so every row reads the same way against the same column set.
    /// </summary>
    public partial class StockLevelTreeNode2 : ObservableObject
    {
        /// <summary>Which kind of row the node is: product, location, lot or HU.</summary>
        [ObservableProperty] private StockNodeKind kind;

        [ObservableProperty] private int itemCount;

        [ObservableProperty] private string locationName = string.Empty;
        [ObservableProperty] private string productName = string.Empty;
        [ObservableProperty] private string lotCode = string.Empty;
        [ObservableProperty] private string huCode = string.Empty;
        [ObservableProperty] private string uomName = string.Empty;

        [ObservableProperty] private decimal quantity;
        [ObservableProperty] private decimal available;

        /// <summary>
        /// Nodes start expanded, so the whole tree shows at once.
        /// </summary>
        [ObservableProperty] private bool isExpanded = true;

        public ObservableCollection<StockLevelTreeNode2> Children { get; } = [];

        /// <summary>The one string a grid binds for the column, whichever level the row is at.</summary>
        public string DisplayLabel => Kind switch
        {
            StockNodeKind.Product => ProductName ?? string.Empty,
            StockNodeKind.Location => "Local: " + LocationName,
            StockNodeKind.Lot => "Lote: " + LotCode,
            StockNodeKind.Hu => "HU: " + HuCode,
            _ => string.Empty,
        };

        /// <summary>The product headers read as headers, the detail rows as plain rows.</summary>
        public FontWeight RowFontWeight => Kind == StockNodeKind.Product ? FontWeights.SemiBold : FontWeights.Normal;

        /// <summary>
        /// DisplayLabel and RowFontWeight are computed, so bindings learn of changes only through
        /// these explicit notifications.
        /// </summary>
        private void NotifyPresentationProperties()
        {
            OnPropertyChanged(nameof(DisplayLabel));
            OnPropertyChanged(nameof(RowFontWeight));
        }

        /// <summary>
        /// Kind and the four name/code fields are exactly what the two computed properties read.
        /// UomName, Quantity and Available are not read, so they need no hook.
        /// </summary>
        partial void OnKindChanged(StockNodeKind value) => NotifyPresentationProperties();

        partial void OnLocationNameChanged(string value) => NotifyPresentationProperties();

        partial void OnProductNameChanged(string value) => NotifyPresentationProperties();

        partial void OnLotCodeChanged(string value) => NotifyPresentationProperties();

        partial void OnHuCodeChanged(string value) => NotifyPresentationProperties();
    }

    /// <summary>
    /// Inventory search dialog: loads the stock levels matching the given filter and returns the
    /// chosen row through <see cref="RequestClose"/>.
    /// </summary>
    public partial class StockLevelSearchVM : ObservableObject
    {
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly InventoryFilter _filter;

        /// <summary>The selected stock row, returned through <see cref="RequestClose"/>.</summary>
        [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private StockLevel? selectedItem;

        public Window? Window { get; set; }
        public ObservableCollection<StockLevel> StockLevels { get; } = [];
        /// <summary>
        /// True means a row was chosen and false means cancelled. With no subscriber, the commands
        /// close nothing.
        /// </summary>
        public event Action<bool, StockLevel?>? RequestClose;

        [ObservableProperty] private string searchQuery = string.Empty;

        public StockLevelSearchVM(
            IInventoryService inventoryService,
            ILocationService locationService,
            InventoryFilter filter)
        {
            _inventoryService = inventoryService;
            _locationService = locationService;
            _filter = filter;

            // Not awaited: the constructor returns before the rows arrive, and StockLevels fills
            // in only once the service call completes.
            LoadDataAsync();
        }

        #region Data loading

        private async Task LoadDataAsync()
        {
            await RefreshStockLevels();
        }

        private async Task RefreshStockLevels()
        {
            var stockLevels = await _inventoryService.GetStockLevelsAsync(_filter, false, true);
            // Clearing after the await keeps the old rows visible until the new ones are ready.
            // Adding one by one raises a change per row.
            StockLevels.Clear();

            foreach (var sl in stockLevels)
            {
                StockLevels.Add(sl);
            }
        }

        #endregion

        #region Dialog contract (double-click, Cancel, explicit OK)

        /// <summary>
        /// Reports success with whatever row the grid passes, even null, without going through
        /// CanConfirm.
        /// </summary>
        [RelayCommand]
        protected void GridDoubleClick(StockLevel? selectedItem) => RequestClose?.Invoke(true, selectedItem);

        [RelayCommand]
        protected void Cancel() => RequestClose?.Invoke(false, null);

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        protected void Confirm()
        {
            // Execute can be called without checking CanExecute first, so the null check is
            // repeated here.
            if (SelectedItem == null)
            {
                return;
            }

            RequestClose?.Invoke(true, SelectedItem);
        }

        /// <summary>
        /// Re-queried whenever SelectedItem changes, through NotifyCanExecuteChangedFor.
        /// </summary>
        protected bool CanConfirm() => SelectedItem != null;

        #endregion
    }
}
