/*
 * Shows the stock levels of one lot. The constructor resolves the inventory service from the
 * service locator and starts a query without awaiting it. The query is filtered by the lot's
 * product and code, and its result replaces StockLevels. Close only raises RequestClose for
 * whoever owns the window.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using System.Windows;


namespace Backoffice.UI.ViewModels
{
    public partial class LotDetailVM : ObservableObject
    {
        private readonly Lot _lot;

        // service
        private readonly IInventoryService _inventoryService;

        public Window? Window { get; set; }

        public event Action? RequestClose;

        // Properties
        [ObservableProperty]
        public string name = "";

        [ObservableProperty]
        protected List<StockLevel> stockLevels = [];

        public LotDetailVM(Lot lot)
        {
            _lot = lot;
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _ = InitializeAsync().ConfigureAwait(false);
        }

        private async Task InitializeAsync()
        {
            InventoryFilter filter = new()
            {
                ProductIds = [_lot.ProductId!.Value],
                LotCodeSearch = _lot.Code,
            };

            StockLevels = await _inventoryService.GetStockLevelsAsync(filter, true, true);
        }


        [RelayCommand]
        private void Close()
        {
            RequestClose?.Invoke();
        }

    }
}
