/*
 * Drives a WPF dialog for creating or editing one product packaging line: the caller passes
 * product ids to leave out of the search and optionally an existing line, and the view model loads
 * product types and units of measure before building the editable model. Picking a product through
 * the search dialog or clearing it raises the model's PropertyChanged, which rebuilds the unit
 * list and picks that product's unit as the default. Save turns the model into an entity, checks
 * it, and hands it to RequestClose subscribers; Cancel signals a close with no entity.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductPackagingLineDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly IUOMService _uomService;

        /// <summary>
        /// Passed unchanged as ExcludedIds into every product search filter built by
        /// ShowProductSearchWindow.
        /// </summary>
        private readonly List<Guid> _excludedProductIds;

        private List<ProductType> _productTypes = [];
        private List<UOM> _allUoms = [];

        [ObservableProperty]
        private List<UOM> uomOptions = [];

        [ObservableProperty]
        private ProductPackagingLineModel productPackagingLineModel = new ProductPackagingLineModel();

        /// <summary>
        /// Set by the view so the product search dialog opens as its owned child.
        /// </summary>
        public Window Window { get; set; }

        /// <summary>
        /// Raised with true and the validated entity by Save, or with false and null by Cancel.
        /// </summary>
        public event Action<bool, ProductPackagingLine> RequestClose;

        /// <summary>
        /// Computed from the model, so nothing raises its change automatically; OnPropertyChanged
        /// is called for it after loading and after each product change.
        /// </summary>
        public bool IsUOMEnabled => ProductPackagingLineModel.Product != null;

        public ProductPackagingLineDetailVM(
            List<Guid> excludedProductIds, 
            ProductPackagingLine productPackagingLine = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            _excludedProductIds = excludedProductIds;

            // Not awaited, so the constructor returns before data arrives and bindings first see
            // the empty model from the field initializer, which is replaced once loading ends.
            InitializeAsync(productPackagingLine);
        }

        private async Task InitializeAsync(ProductPackagingLine productPackagingLine)
        {
            // Must finish first, because RefreshUOMOptions below filters _allUoms and would find
            // nothing if the list were still empty.
            await RefreshDataAsync();

            if (productPackagingLine == null)
            {
                ProductPackagingLineModel = new ProductPackagingLineModel();
            }
            else
            {
                ProductPackagingLineModel = new ProductPackagingLineModel(productPackagingLine);
                RefreshUOMOptions();
                // Restores the saved unit only if it belongs to the product unit's category;
                // otherwise UOM ends up null and Validate will reject a save until a unit is
                // chosen.
                ProductPackagingLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == productPackagingLine.UOMId);
            }

            // Subscribed only after the model is built, so setting Product during load does not
            // fire the handler and the saved unit is not overwritten by the product's default.
            ProductPackagingLineModel.PropertyChanged += ProductPackagingLineModel_PropertyChanged;
            OnPropertyChanged(nameof(IsUOMEnabled));
        }

        private void ProductPackagingLineModel_PropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ProductPackagingLineModel.Product))
            {
                RefreshUOMOptions();
                // A new product defaults to its own unit; clearing the product empties UomOptions,
                // so FirstOrDefault yields null and the unit is cleared too.
                ProductPackagingLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == ProductPackagingLineModel.Product?.UOMId);
                OnPropertyChanged(nameof(IsUOMEnabled));
            }
        }

        private async Task RefreshDataAsync()
        {
            _productTypes = await _productTypeService.GetAllAsync();

            await Task.WhenAll(
                RefreshAllUOMs()
            );
        }

        private async Task RefreshAllUOMs()
        {
            _allUoms = await _uomService.GetAllAsync();
        }

        private void RefreshUOMOptions()
        {
            // No product, or a product without a unit, leaves no unit to choose from.
            if (ProductPackagingLineModel.Product == null ||
                !ProductPackagingLineModel.Product.UOMId.HasValue)
            {
                UomOptions = [];
                return;
            }

            // A product whose UOMId matches no loaded unit also gets an empty list.
            UOM selectedUom = _allUoms.FirstOrDefault(u => u.Id == ProductPackagingLineModel.Product.UOMId);

            if (selectedUom == null)
            {
                UomOptions = [];
                return;
            }

            // Offers every unit sharing the category of the product's own unit, e.g. a product
            // measured in a unit whose category holds three units gets those three as options.
            UomOptions = _allUoms
                .Where(u => u.CategoryId == selectedUom.CategoryId)
                .ToList();
        }

        private async Task<Product> ShowProductSearchWindow()
        {
            string[] allowedProductTypeCodes = ["consumable", "packingmaterial"];

            // Keeps only loaded types that have an Id and whose Code is exactly one of the two
            // allowed codes, since the filter needs the Id values.
            List<ProductType> productTypes = _productTypes
                .Where(pt =>
                            pt.Id.HasValue &&
                            allowedProductTypeCodes.Contains(pt.Code))
                .ToList();

            ProductFilter productFilter = new ProductFilter
            {
                IsActive = true,
                ProductTypeIds = productTypes.Select(pt => pt.Id.Value).ToList(),
                ExcludedIds = _excludedProductIds,
            };

            ProductSearchWindow window = new ProductSearchWindow(productFilter, null, null)
            {
                Owner = Window
            };

            bool? result = window.ShowDialog();
            // Only an explicit false or an empty selection cancels; a null dialog result with a
            // selected row still goes on to load the product.
            if (result == false || window.Result == null)
                return null;

            // Reloads the picked product by Id with ProductUtil.MinimalIncludes rather than using
            // the search row as is.
            return await _productService.FindByIdAsync(window.Result.Id.Value, ProductUtil.MinimalIncludes); ;
        }

        [RelayCommand]
        private async Task ProductSearch()
        {
            Product product = await ShowProductSearchWindow();
            
            if (product == null)
            {
                return;
            }    

            // Setting Product triggers the handler above, which refreshes units and the default
            // unit.
            ProductPackagingLineModel.Product = product;
        }

        [RelayCommand]
        private void ProductClear()
        {
            ProductPackagingLineModel.Product = null;
        }

        protected bool Validate(ProductPackagingLine productPackagingLine)
        {
            // Checks run in order and stop at the first failure, so the user sees a single error
            // message per save attempt.
            if (productPackagingLine.Product == null)
            {
                _messageDialogService.Show(
                    messageBoxText: "Produto inválido ou vazio",
                    caption: "Erro Validação",
                    button: MessageDialogButton.OK,
                    icon: MessageDialogIcon.Error);
                return false;
            }

            // Zero counts as invalid, not just negative quantities.
            if (productPackagingLine.Quantity <= 0)
            {
                _messageDialogService.Show(
                    messageBoxText: "Quantidade inválida ou vazia",
                    caption: "Erro Validação",
                    button: MessageDialogButton.OK,
                    icon: MessageDialogIcon.Error);
                return false;
            }

            if (productPackagingLine.UOM == null)
            {
                _messageDialogService.Show(
                    messageBoxText: "Unidade inválida ou vazia",
                    caption: "Erro Validação",
                    button: MessageDialogButton.OK,
                    icon: MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        [RelayCommand]
        private void Save()
        {
            // Validation runs on the built entity rather than the model, so it sees exactly what
            // would be handed to RequestClose.
            ProductPackagingLine packagingLine = ProductPackagingLineModel.GetEntity();

            if (!Validate(packagingLine))
                return;

            RequestClose?.Invoke(true, packagingLine);
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
