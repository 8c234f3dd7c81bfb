/*
 * Runs a WPF dialog that creates or edits one egg grader equipment consumable, with the window as
 * its own DataContext. The constructor resolves its services and starts InitializeAsync without
 * awaiting it. InitializeAsync loads every unit of measure first, then assigns a model built from
 * the given entity or from a new active one. Each model assignment hooks the model's
 * PropertyChanged and rebuilds the unit options from the product's default unit plus its product
 * units; choosing or clearing a product repeats that. Save is enabled only while the model reports
 * changes; it validates, stores Result and sets DialogResult true, while Cancel sets it false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Windows;

namespace Shared.Client.Wpf.BackofficeWindows
{
    /// <summary>
    /// Interaction logic for EggGraderEquipmentConsumableDetailDialog.xaml
    /// </summary>
    [ObservableObject]
    public partial class EggGraderEquipmentConsumableDetailDialog : BackofficeWindow
    {
        /// <summary>
        /// Stays null unless Save passes validation, so callers should read it only after
        /// ShowDialog returns true.
        /// </summary>
        public EggGraderEquipmentConsumable? Result = null;
        private readonly EggGraderEquipmentConsumableValidator _eggGraderEquipmentConsumableValidator = new EggGraderEquipmentConsumableValidator();
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        /// <summary>
        /// Filled by RefreshAllUOMs; RefreshUOMOptions only looks units up here, so options come
        /// out empty until it has loaded.
        /// </summary>
        private List<UOM> _allUoms = new();
        /// <summary>
        /// Passed as ExcludedIds in the product search filter.
        /// </summary>
        private readonly List<Guid> _excludedProductIds;

        /// <summary>
        /// Assigning the generated property runs OnEggGraderEquipmentConsumableModelChanged and
        /// re-evaluates SaveCommand.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private EggGraderEquipmentConsumableModel eggGraderEquipmentConsumableModel = new EggGraderEquipmentConsumableModel();

        [ObservableProperty]
        private List<UOM> uomOptions = new List<UOM>();

        public EggGraderEquipmentConsumableDetailDialog(List<Guid> excludedProductIds, EggGraderEquipmentConsumable? eggGraderEquipmentConsumable = null)
        {
            InitializeComponent();
            DataContext = this;
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            _excludedProductIds = excludedProductIds;

            // Not awaited, so the constructor returns before units load; InitializeAsync reports
            // its own errors.
            InitializeAsync(eggGraderEquipmentConsumable);
        }

        private async Task InitializeAsync(EggGraderEquipmentConsumable? eggGraderEquipmentConsumable)
        {
            try
            {
                // Units must be loaded before the model is assigned, because the assignment
                // triggers RefreshUOMOptions, which reads _allUoms.
                await RefreshDataAsync();

                if (eggGraderEquipmentConsumable == null)
                {
                    PrepareNewEggGraderEquipmentConsumable();
                }
                else
                {
                    LoadEggGraderEquipmentConsumable(eggGraderEquipmentConsumable);
                }
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Inicialização", MessageDialogButton.OK, MessageDialogIcon.Error);
                // A failed load closes the dialog with Result still null.
                Close();
            }
        }

        protected async Task RefreshDataAsync()
        {
            var u = RefreshAllUOMs();

            // Waits on an array of loaders, currently only the unit list.
            await Task.WhenAll([u]);
        }

        private async Task RefreshAllUOMs()
        {
            _allUoms = await _uomService.GetAllAsync(null, null, null, false);
        }

        private void RefreshUOMOptions()
        {
            // Marshalled to the UI thread because UomOptions and the model's UOM are bound to the
            // view.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                // Cleared first so the early returns below leave an empty list, not a previous
                // product's units.
                UomOptions = new List<UOM>();

                if (EggGraderEquipmentConsumableModel.Product?.UOMId == null)
                    return;

                var defaultUom = _allUoms.FirstOrDefault(u => u.Id == EggGraderEquipmentConsumableModel.Product.UOMId);
                if (defaultUom == null)
                    return;

                // Saved before UOM is reassigned below and restored at the end, so rebuilding
                // options does not by itself change whether Save is enabled.
                var changed = EggGraderEquipmentConsumableModel.IsChanged;

                var selectedUomId = EggGraderEquipmentConsumableModel.UOM?.Id;

                var productUoms = EggGraderEquipmentConsumableModel.Product.ProductUoms ?? new List<ProductUom>();

                // The default unit comes first, then each product unit found in _allUoms; a
                // product unit equal to the default appears twice, e.g. default kg with product
                // units kg and box gives kg, kg, box.
                var uomOptions = _allUoms.Where(u => u.Id == defaultUom.Id).ToList();

                foreach (var productUom in productUoms)
                {
                    if (productUom.UOM == null)
                        continue;

                    var uom = _allUoms.FirstOrDefault(u => u.Id == productUom.UOM.Id);
                    if (uom != null)
                        uomOptions.Add(uom);
                }

                UomOptions = uomOptions;

                // Reselects by id so the selection is an item of the new list; if the previous
                // unit is not offered, UOM becomes null.
                EggGraderEquipmentConsumableModel.UOM = selectedUomId == null ? null : UomOptions.FirstOrDefault(u => u.Id == selectedUomId);

                EggGraderEquipmentConsumableModel.IsChanged = changed;
            });
        }

        protected void PrepareNewEggGraderEquipmentConsumable()
        {
            EggGraderEquipmentConsumableModel = new EggGraderEquipmentConsumableModel(
                new EggGraderEquipmentConsumable { IsActive = true });
        }

        protected void LoadEggGraderEquipmentConsumable(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
        {
            EggGraderEquipmentConsumableModel = new EggGraderEquipmentConsumableModel(
                eggGraderEquipmentConsumable);
        }

        #region Event Handlers

        /// <summary>
        /// Unhooks and disposes the replaced model so it no longer raises events into this window.
        /// </summary>
        partial void OnEggGraderEquipmentConsumableModelChanged(EggGraderEquipmentConsumableModel? oldValue, EggGraderEquipmentConsumableModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= EggGraderEquipmentModelConsumable_PropertyChanged;
                (oldValue as IDisposable)?.Dispose();
            }

            if (newValue != null)
                newValue.PropertyChanged += EggGraderEquipmentModelConsumable_PropertyChanged;

            RefreshUOMOptions();
        }

        private void EggGraderEquipmentModelConsumable_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(EggGraderEquipmentConsumableModel.IsChanged):
                    // IsChanged drives CanSave, so the command must be re-queried.
                    SaveCommand.NotifyCanExecuteChanged();
                    break;
                case nameof(EggGraderEquipmentConsumableModel.Product):
                    RefreshUOMOptions();
                    // After a product change the unit defaults to the product's own unit, or null
                    // when the product is cleared or its unit is not offered.
                    EggGraderEquipmentConsumableModel.UOM = UomOptions.FirstOrDefault(u => u.Id == EggGraderEquipmentConsumableModel.Product?.UOMId);
                    break;
                default:
                    break;
            }
        }

        private async Task<Product?> ShowProductSearchWindow()
        {
            // Only active consumable products, minus the excluded ids, are offered.
            var productFilter = new ProductFilter
            {
                IsActive = true,
                ProductTypeIds = new List<Guid> { ProductType.ConsumableId },
                ExcludedIds = _excludedProductIds
            };

            // Loads the product's unit and its product units with their UOM, which
            // RefreshUOMOptions reads.
            string[] includes =
            [
                nameof(Product.UOM),
                nameof(Product.ProductUoms),
                $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}"
            ];

            var searchDialog = new ProductSearchWindow(productFilter);
            var result = searchDialog.ShowDialog();

            // ShowDialog returns a nullable bool; only an explicit true with a selection
            // continues.
            if (result == false || searchDialog.Result == null)
                return null;

            // Re-reads the chosen product by id with the includes, so it carries the related data
            // the unit list needs.
            return await _productService.FindByIdAsync(
                searchDialog.Result.Id!.Value,
                includes);
        }

        [RelayCommand]
        private async Task ProductSearch()
        {
            var product = await ShowProductSearchWindow();
            if (product == null)
                return;

            // Raises the model's Product change, which rebuilds the units in the PropertyChanged
            // handler.
            EggGraderEquipmentConsumableModel.Product = product;
        }

        [RelayCommand]
        private void ProductClear()
        {
            EggGraderEquipmentConsumableModel.Product = null;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Shows the validator's reason in an error dialog and returns false, leaving the dialog
        /// open.
        /// </summary>
        protected bool Validate(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
        {
            var validation = _eggGraderEquipmentConsumableValidator.Validate(eggGraderEquipmentConsumable);
            if (!validation.IsValid)
            {
                _messageDialogService.ShowError(validation.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        #endregion

        #region Commands

        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            // Validation runs on the entity from the model, not on the model itself.
            var eggGraderEquipmentConsumable = EggGraderEquipmentConsumableModel.GetEntity();

            if (!Validate(eggGraderEquipmentConsumable))
                return;

            Result = eggGraderEquipmentConsumable;
            // Setting DialogResult on a modal window closes it, ending ShowDialog with true.
            DialogResult = true;
        }

        private bool CanSave() => EggGraderEquipmentConsumableModel.IsChanged;

        /// <summary>
        /// Closes with false and leaves Result null.
        /// </summary>
        [RelayCommand]
        private void Cancel() => DialogResult = false;

        #endregion
    }
}
