/*
 * View model for a dialog that creates or edits one BOM line: the user picks a product through a
 * search window, then a unit of measure from the units in that product's UOM category. The
 * constructor resolves services and starts InitializeAsync without awaiting it, so all units load
 * first and only then is BomLineModel replaced with a new or copied model. Each replacement moves
 * the PropertyChanged subscription to the new model, disposes the old one and recomputes the unit
 * options. Save validates the built entity and raises RequestClose(true, entity); Cancel raises
 * RequestClose(false, null).
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Windows;
using UOMEntity = Shared.Common.Entities.UOM;

namespace Backoffice.UI.ViewModels;

public partial class BOMLineDetailVM : ObservableObject
    {
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IUOMService _uomService;
        /// <summary>
        /// Passed as ExcludedIds to the product search filter; the list is stored by reference, not
        /// copied.
        /// </summary>
        private readonly List<Guid> _excludedProductIds;


        /// <summary>
        /// Becomes the Owner of the product search dialog.
        /// </summary>
        public Window? Window { get; set; }

        public BOMLineDetailVM(List<Guid> excludedProductIds, BOMLine? bomLine = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

           _excludedProductIds = excludedProductIds;
            
            // The constructor returns before units load. Until then the field-initialized model
            // has no PropertyChanged handler, because the initializer bypasses
            // OnBomLineModelChanged.
            InitializeAsync(bomLine);
        }

        private readonly BomLineValidator _bomLineValidator = new();

        /// <summary>
        /// The flag is true with the saved entity, or false with null on cancel.
        /// </summary>
        public event Action<bool, BOMLine?>? RequestClose;
        
        /// <summary>
        /// Full unit list cached once; RefreshUOMOptions only filters it, so options stay empty
        /// until RefreshAllUOMs finishes.
        /// </summary>
        private List<UOMEntity> _allUoms = [];


        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private BOMLineModel _bomLineModel = new();

        /// <summary>
        /// Computed value, so PropertyChanged for it is raised by hand whenever the model or its
        /// product changes.
        /// </summary>
        public bool IsUOMEnabled => BomLineModel.Product != null;

        [ObservableProperty]
        private List<UOMEntity> _uomOptions = [];


        private async Task InitializeAsync(BOMLine? bomLine)
        {
            await RefreshDataAsync();

            if (bomLine == null)
            {
                PrepareNewBomLine();
            }
            else
            {
                LoadBomLine(bomLine);
            }
        }

        private async Task RefreshDataAsync()
        {
            var refreshUOMsTask = RefreshAllUOMs();

            await Task.WhenAll(refreshUOMsTask);
        }

        private async Task RefreshAllUOMs()
        {
            _allUoms = await _uomService.GetAllAsync();
        }

        private void RefreshUOMOptions()
        {
            // With no product, or a product without a UOMId, no units are offered.
            if (BomLineModel.Product?.UOMId is not Guid productUomId)
            {
                UomOptions = [];
                return;
            }

            var productUom = _allUoms.FirstOrDefault(u => u.Id == BomLineModel.Product.UOMId);

            if (productUom == null)
            {
                UomOptions = [];
                return;
            }

            // Reassigning UOM below may mark the model changed, so IsChanged is captured here and
            // restored afterward, leaving the flag as it was.
            var hasChanged = BomLineModel.IsChanged;
            var selectedUomId = BomLineModel.UOM?.Id;

            UomOptions = _allUoms
                .Where(u => u.CategoryId == productUom.CategoryId)
                .ToList();

            // The previous selection survives only if it is in the new category; a unit from
            // another category becomes null.
            BomLineModel.UOM = selectedUomId == null
                ? null
                : UomOptions.FirstOrDefault(u => u.Id == selectedUomId);

            BomLineModel.IsChanged = hasChanged;
        }

        private void PrepareNewBomLine()
        {
            BomLineModel = new BOMLineModel();
        }

        private void LoadBomLine(BOMLine bomLine)
        {
            BomLineModel = BOMLineModel.New(bomLine);
        }

        /// <summary>
        /// Also runs when a loaded line replaces the model, so its unit options are computed
        /// immediately.
        /// </summary>
        partial void OnBomLineModelChanged(BOMLineModel? oldValue, BOMLineModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= BomLineModel_PropertyChanged;
                oldValue.Dispose();
            }

            if (newValue != null)
                newValue.PropertyChanged += BomLineModel_PropertyChanged;

            RefreshUOMOptions();
            OnPropertyChanged(nameof(IsUOMEnabled));
        }

        private void BomLineModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // nameof(Product) yields "Product", which matches the model's Product property
                // name.
                case nameof(Product):
                {
                    RefreshUOMOptions();
                        // A new product defaults the unit to its own UOM, overriding any kept
                        // selection; clearing the product leaves UOM null.
                        BomLineModel.UOM = UomOptions.FirstOrDefault(u => u.Id == BomLineModel.Product?.UOMId);

                    OnPropertyChanged(nameof(IsUOMEnabled));
                    break;
                }

                // IsChanged drives CanSave, so the Save button state is re-queried.
                case nameof(BomLineModel.IsChanged):
                {
                    SaveCommand.NotifyCanExecuteChanged();
                    break;
                }
            }
        }

        private async Task<Product?> ShowProductSearchWindow()
        {
            // Only active consumables and packing materials, minus the excluded products, are
            // searchable.
            var f = new ProductFilter() { IsActive = true };
            f.ProductTypeIds = [ProductType.ConsumableId, ProductType.PackingMaterialId];
            f.ExcludedIds = _excludedProductIds;

            var window = new ProductSearchWindow(f)
            {
                Owner = this.Window
            };

            var result = window.ShowDialog();

            // ShowDialog returns bool?; only an explicit false or no chosen row counts as cancel.
            if (result == false || window.Result == null)
                return null;
            
            // The chosen row is reloaded by id with minimal includes.
            return await _productService.FindByIdAsync(window.Result.Id!.Value, ProductUtil.MinimalIncludes);
        }
        
        [RelayCommand]
        private async Task ProductSearch()
        {
            var selected = await ShowProductSearchWindow();
            if (selected == null)
                return;

            BomLineModel.Product = selected;
        }
        
        [RelayCommand]
        private void ProductClear()
        {
            BomLineModel.Product = null;
        }


        /// <summary>
        /// On failure the validator's reason is shown in an error dialog.
        /// </summary>
        protected bool Validate(BOMLine bomLine)
        {
            var validation = _bomLineValidator.Validate(bomLine);

            if (!validation.IsValid)
            {
                _messageDialogService.ShowError(validation.Reason!, "Erro Validação");

                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            var entity = BomLineModel.GetEntity();

            // Invalid entities keep the dialog open; closing is left to RequestClose subscribers.
            if (!Validate(entity)) return;

            RequestClose?.Invoke(true, entity);
        }

        /// <summary>
        /// An unedited loaded line cannot be saved.
        /// </summary>
        private bool CanSave()
        {
            return BomLineModel.IsChanged;
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
