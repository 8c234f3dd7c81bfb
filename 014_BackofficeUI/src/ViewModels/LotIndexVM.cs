using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Interfaces;
using Backoffice.UI.Views;
using System.Collections.ObjectModel;
using System.Windows;


namespace Backoffice.UI.ViewModels
{
    public partial class LotIndexVM : ObservableObject
    {
        private readonly ILotService _lotService;
        private int _lotRefreshVersion;

        public Window? Window { get; set; }

        public ObservableCollection<Lot> Lots { get; } = new();

        [ObservableProperty]
        private Product? selectedProduct;

        [ObservableProperty]
        private string lotCode = string.Empty;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ViewCommand))]
        private Lot? selectedItem;


        public LotIndexVM(ILotService lotService)
        {
            _lotService = lotService;

            // Not awaited, so the initial list appears after the constructor returns; RefreshLots
            // shows its own load errors.
            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            await RefreshLots();
        }

        private async Task RefreshLots()
        {
            var requestVersion = Interlocked.Increment(ref _lotRefreshVersion);
            // A null SelectedProduct leaves the product filter unset; LotCode is passed as typed,
            // including empty.
            List<Lot> result;
            try
            {
                result = await _lotService.GetAllAsync(filter: new LotFilter
                {
                    ProductId = SelectedProduct?.Id,
                    CodeSearch = LotCode,
                }, includes: [nameof(Lot.Product)]);
            }
            catch (Exception ex)
            {
                // The filter handlers call this from async void, where an exception would end the
                // application; only the latest request reports its failure.
                if (requestVersion == _lotRefreshVersion)
                    MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only the latest request may replace the rows, so an older reply that arrives late
            // cannot overwrite the lots of a newer filter.
            if (requestVersion != _lotRefreshVersion)
                return;

            // Runs after the await without marshalling, so it depends on resuming on the UI thread
            // that owns Lots.
            Lots.Clear();
            foreach (var item in result)
                Lots.Add(item);
        }


        private Product? ShowProductSearchWindow()
        {
            var window = new ProductSearchWindow
            {
                Owner = this.Window
            };

            var result = window.ShowDialog();

            // Cancelling or closing the search without a choice yields null, and the caller keeps
            // the current product.
            if (result == true && window.Result != null)
                return window.Result;

            return null;
        }


        [RelayCommand]
        private void ProductSearch()
        {
            var product = ShowProductSearchWindow();
            if (product == null) return;

            SelectedProduct = product;
        }

        [RelayCommand]
        private void ProductClear()
        {
            SelectedProduct = null;
        }


        /// <summary>
        /// Every product change and every LotCode change starts a new query; overlapping queries
        /// can finish out of order, and only the last one started fills the grid.
        /// </summary>
        async partial void OnSelectedProductChanged(Product? oldValue, Product? newValue)
        {
            await RefreshLots();
        }

        async partial void OnLotCodeChanged(string? oldValue, string newValue)
        {
            await RefreshLots();
        }

        [RelayCommand]
        private void GridDoubleClick()
        {
            // Guarded here because calling View directly bypasses CanView.
            if (SelectedItem == null) return;

            View();
        }
        [RelayCommand(CanExecute = nameof(CanView))]
        private void View()
        {
            if (SelectedItem == null) return;

            var window = new LotDetailWindow(SelectedItem)
            {
                Owner = Window
            };

            window.ShowDialog();
        }
        private bool CanView()
        {
            return SelectedItem != null;
        }
    }
}
