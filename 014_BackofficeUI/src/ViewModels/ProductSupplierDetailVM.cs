/*
 * Drives a WPF dialog for creating or editing one product supplier entry for a given product.
 * Loading runs asynchronously and then assigns a fresh or copied ProductSupplierModel through the
 * generated property, whose change hook moves the PropertyChanged subscription to the new model.
 * Save is enabled only while the model reports IsChanged, refreshed both when the model is swapped
 * and when IsChanged changes. Saving validates the built entity with ProductSupplierValidator and
 * reports the result through RequestClose; Cancel reports false with no entity.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.ComponentModel;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductSupplierDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUOMService _uomService;

        /// <summary>
        /// Created per view model and reused for every Validate call.
        /// </summary>
        readonly ProductSupplierValidator _productSupplierValidator = new ProductSupplierValidator();

        [ObservableProperty]
        private List<UOM> uomOptions = [];

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private ProductSupplierModel productSupplierModel = new();


        Product _product;
        List<UOM> _allUoms = [];

        public Window Window { get; set; }
        public event Action<bool, ProductSupplier> RequestClose;


        public ProductSupplierDetailVM(Product product, ProductSupplier productSupplier = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            _product = product;

            // Not awaited; the constructor returns while units load, and the model is replaced
            // once loading completes.
            InitializeAsync(productSupplier);
        }

        private async Task InitializeAsync(ProductSupplier productUom)
        {
            await RefreshDataAsync();

            if (productUom == null)
            {
                PrepareNewProductUom();
            }
            else
            {
                LoadProductSupplier(productUom);
            }
        }

        private async Task RefreshDataAsync()
        {
            await Task.WhenAll(
                RefreshAllUOMs()
            );
        }

        private async Task RefreshAllUOMs()
        {
            _allUoms = await _uomService.GetAllAsync();
        }

        private void PrepareNewProductUom()
        {
            // Assigned through the generated property, not the field, so
            // OnProductSupplierModelChanged runs and subscribes to the new model; the field
            // initializer's model never gets that subscription.
            ProductSupplierModel = new ProductSupplierModel();
        }

        private void LoadProductSupplier(ProductSupplier productSupplier)
        {
            ProductSupplierModel = ProductSupplierModel.New(productSupplier);
        }

        /// <summary>
        /// Detaching and, where supported, disposing the old model keeps a discarded model from
        /// still driving SaveCommand.
        /// </summary>
        partial void OnProductSupplierModelChanged(ProductSupplierModel oldValue, ProductSupplierModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= ProductSupplierModel_PropertyChanged;
                (oldValue as IDisposable)?.Dispose();
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += ProductSupplierModel_PropertyChanged;
            }
        }

        private void ProductSupplierModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsChanged matters here, because it is the sole input to CanSave.
            if (e.PropertyName == nameof(ProductSupplierModel.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        [RelayCommand]
        protected void SupplierClear()
        {
            ProductSupplierModel.Supplier = null;
        }

        [RelayCommand]
        protected void SupplierSearch()
        {
            IEnumerable<string> preLoadIncludes = null;
            IEnumerable<string> includes = ["SupplierProductTypes"];

            SupplierSearchWindow window = new SupplierSearchWindow(null, [.. includes], false)
            {
                Owner = Window
            };

            bool? result = window.ShowDialog();
            // Only a true dialog result assigns the supplier; false or null leaves the current
            // supplier in place.
            if (result.HasValue && result.Value)
            {
                ProductSupplierModel.Supplier = window.Result;
            }
        }

        protected bool Validate(ProductSupplier productSupplier)
        {
            // The validator's Reason text is shown as is in the error dialog when validation
            // fails.
            ValidationResult validation = _productSupplierValidator.Validate(productSupplier);

            if (!validation.IsValid)
            {
                _messageDialogService.ShowError(validation.Reason, "Erro Validação");
                return false;
            }
                
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            ProductSupplier productSupplier = ProductSupplierModel.GetEntity();
            
            if (!Validate(productSupplier))
                return;

            RequestClose?.Invoke(true, productSupplier);
        }

        /// <summary>
        /// Read each time SaveCommand re-evaluates, which happens on model swap and on IsChanged
        /// notifications.
        /// </summary>
        private bool CanSave() => ProductSupplierModel.IsChanged;

        [RelayCommand]
        private void Cancel()
        {
            // Closes without validation or an entity, whatever edits were made.
            RequestClose?.Invoke(false, null);
        }
    }
}
