/*
 * Backs the product detail window. It first loads the lookup lists: product types, stock tracking
 * types, units, egg classifications and packaging material types. It then either prepares a blank
 * product or loads one by Id, rebinding that product's references to items in those lists. It
 * listens to the current ProductModel's change events, so a new product type or stock tracking
 * type resets the tracking type, the lot requirements and which tabs and fields are visible. Child
 * collections are edited through modal dialogs that work on clones and return results that replace
 * the selected row. Save validates the product, checks the product service for a duplicate
 * reference, persists it and reloads it; other commands create, duplicate, delete, close or step
 * through products.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Enums;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Common.Disposables;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.GroupDescriptions;

namespace Backoffice.UI.ViewModels;

public partial class ProductDetailVM : ObservableObject
{

    #region Services

    /// <summary>
    /// Services are resolved once in the constructor through ServiceLocator and never reassigned.
    /// </summary>
    private readonly IEggDefectService _eggDefectService;
    private readonly IEggGradeService _eggGradeService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IEggSizeService _eggSizeService;
    private readonly ILogger<ProductDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IPackagingMaterialTypeService _packagingMaterialTypeService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IStockTrackingTypeService _stockTrackingTypeService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;

    #endregion

    #region Window Properties

    /// <summary>
    /// Used as the Owner of every modal dialog this view model opens, so it should be set before
    /// any add, edit or search command runs.
    /// </summary>
    public Window? Window { get; set; }
    /// <summary>
    /// Raised by Cancel, and by InitializeAsync when startup fails, so the hosting view can close
    /// itself.
    /// </summary>
    public event Action? RequestClose;

    #endregion

    #region Dependent Data Collections

    /// <summary>
    /// Lookup lists bound to selectors. Each refresh method clears and refills its collection in
    /// place rather than replacing it.
    /// </summary>
    [ObservableProperty] public ObservableCollection<ProductType> productTypes = [];
    [ObservableProperty] public ObservableCollection<PackagingMaterialType> packagingMaterialTypes = [];
    [ObservableProperty] public ObservableCollection<UOM> uoms = [];
    /// <summary>
    /// The default view of Uoms. The constructor adds grouping by Category to it once, and
    /// RefreshUoms refreshes it after refilling.
    /// </summary>
    public ICollectionView UomsView => CollectionViewSource.GetDefaultView(Uoms);
    [ObservableProperty] public ObservableCollection<EggDefect> eggDefects = [];
    [ObservableProperty] public ObservableCollection<EggGrade> eggGrades = [];
    [ObservableProperty] public ObservableCollection<EggSize> eggSizes = [];
    [ObservableProperty] public ObservableCollection<EggProductionSystem> eggProductionSystems = [];
    [ObservableProperty] public ObservableCollection<StockTrackingType> stockTrackingTypes = [];

    /// <summary>
    /// These computed flags have no change notification of their own; RefreshVisibilities raises
    /// PropertyChanged for each of them by name.
    /// </summary>
    public bool CanChangeStockTrackingType => ProductModel.ProductType?.LotType?.Code == "custom";
    public bool IsLotPropertiesVisible => ProductModel.StockTrackingType?.Code == "lot";
    public bool IsLotPropertiesEnabled => ProductModel.ProductType?.LotType?.Code == "custom";
    public bool IsOperationalUomVisible => ProductModel.ProductType?.Code == "consumable";
    public bool IsPackagingMaterialTypeVisible => ProductModel.ProductType?.Code == "packingmaterial";

    #endregion

    #region Change detection helpers

    /// <summary>
    /// Nesting counter: while it is above zero, ProductModel_PropertyChanged ignores every event
    /// from the model.
    /// </summary>
    private int _suppressProductModelChanged;

    /// <summary>
    /// Increments the counter and returns an object built with a lambda that decrements it. Use it
    /// in a using block so the count drops back when the block ends, even if it throws.
    /// </summary>
    private IDisposable SuppressProductModelChanged()
    {
        _suppressProductModelChanged++;
        return new DisposableAction(() => _suppressProductModelChanged--);
    }

    #endregion

    #region Visibility

    /// <summary>
    /// Only the packagedegg product type shows the BOM tab (see RefreshVisibilities).
    /// </summary>
    [ObservableProperty] public Visibility bomTabVisible = Visibility.Collapsed;

    /// <summary>
    /// Visible when at least one of the five egg classification flags is Visible. Each of those
    /// flags declares NotifyPropertyChangedFor on this property, so bindings re-read it whenever
    /// one of them changes.
    /// </summary>
    public Visibility ClassificationTabVisible
    {
        get
        {
            if (EggProductionSystemVisible == Visibility.Visible
                || EggDefectVisible == Visibility.Visible
                || EggGradeVisible == Visibility.Visible
                || EggSizeVisible == Visibility.Visible
                || EggSizeMappingsVisible == Visibility.Visible)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }
    }

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
    public Visibility eggDefectVisible = Visibility.Collapsed;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
    public Visibility eggGradeVisible = Visibility.Collapsed;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
    public Visibility eggSizeMappingsVisible = Visibility.Collapsed;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
    public Visibility eggSizeVisible = Visibility.Collapsed;

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(ClassificationTabVisible))]
    public Visibility eggProductionSystemVisible = Visibility.Collapsed;

    /// <summary>
    /// Only the rawegg product type shows the expiration days field.
    /// </summary>
    [ObservableProperty] public Visibility expirationDaysVisible = Visibility.Collapsed;

    #endregion

    #region Selected Items

    /// <summary>
    /// Each selection property re-evaluates the CanExecute of its edit and remove commands, so
    /// those buttons enable and disable as the grid selection changes.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(EditProductHandlingUnitTypeMappingCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveProductHandlingUnitTypeMappingCommand))]
    public ProductHandlingUnitTypeMappingModel? selectedProductHandlingUnitTypeMapping;

    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(EditProductSupplierCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveProductSupplierCommand))]
    private ProductSupplierModel? selectedProductSupplier;

    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(RemoveProductUomCommand))]
    private ProductUomModel? selectedProductUom;

    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(EditPackSpecProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemovePackSpecProductCommand))]
    private PackSpecProductModel? selectedPackSpecProduct;

    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(EditBOMCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveBOMCommand))]
    private BOMModel? selectedBOM;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditProductPackagingCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveProductPackagingCommand))]
    private ProductPackagingModel? selectedProductPackaging;

    /// <summary>
    /// Egg sizes ticked for a packagedegg product. Save turns them into ProductEggSizeMappings, and
    /// the constructor marks the product dirty on any change to this collection.
    /// </summary>
    [ObservableProperty] protected ObservableCollection<EggSize> selectedEggSizes = [];

    #endregion

    #region Product

    /// <summary>
    /// Used by Validate. A failure reason is shown to the user and Save is aborted.
    /// </summary>
    private readonly ProductValidator _productValidator = new();
    /// <summary>
    /// Replacing the whole model re-evaluates Delete, Duplicate and Save. Changes inside the model
    /// reach SaveCommand only through the IsChanged case in ProductModel_PropertyChanged.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private ProductModel productModel = new();

    /// <summary>
    /// Moves the event subscription from the old model to the new one and disposes the old model.
    /// Without the unsubscribe, a discarded model would keep driving this view model's state.
    /// </summary>
    partial void OnProductModelChanged(ProductModel? oldValue, ProductModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= ProductModel_PropertyChanged;
            ((IDisposable)oldValue).Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += ProductModel_PropertyChanged;
        }

        // The new model may have a different product type, so visibilities are recomputed even
        // when no property event follows.
        RefreshVisibilities();
    }

    /// <summary>
    /// Reacts to edits on the current model. Any property not listed in the switch is ignored here.
    /// </summary>
    private void ProductModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Returns early inside a SuppressProductModelChanged block.
        if (_suppressProductModelChanged > 0)
        {
            return;
        }

        switch (e.PropertyName)
        {
            // This is an internal/non-UI signal; do NOT reset StockTrackingType here.
            case nameof(ProductModel.IsChanged):
                // Only Save's availability depends on the dirty flag, so nothing else is
                // recomputed for it.
                SaveCommand.NotifyCanExecuteChanged();
                return;
            case nameof(ProductModel.ProductType):
            {
                // If the lot type's code is not custom, including when there is no product type or
                // lot type, tracking is forced to lot; a custom lot type defaults to quantity.
                // Either lookup gives null if StockTrackingTypes is not yet loaded.
                if (ProductModel.ProductType?.LotType?.Code != "custom")
                {
                    ProductModel.StockTrackingType =
                        StockTrackingTypes.FirstOrDefault(s => s.Code == "lot");
                }
                else
                {
                    ProductModel.StockTrackingType =
                        StockTrackingTypes.FirstOrDefault(s => s.Code == "quantity");
                }

                // The lot requirements and visibilities are recomputed after the tracking type,
                // because IsLotPropertiesVisible reads the new StockTrackingType.
                SetLotType();
                RefreshVisibilities();
                return;
            }
            // Only react when the StockTrackingType actually changes.
            case nameof(ProductModel.StockTrackingType):
                // Also reached when the user changes tracking directly, which
                // CanChangeStockTrackingType permits only for a custom lot type.
                SetLotType();
                RefreshVisibilities();
                return;
            
            // EggDefectVisible depends on the grade's code, so this change must re-run the
            // visibility rules.
            case nameof(ProductModel.EggGrade):
                // When EggGrade changes we must hide/show the EggDefect control.
                RefreshVisibilities();
                return;
    }
    }

    /// <summary>
    /// Copies the five lot requirement levels from the product type's lot type onto the model. With
    /// no lot type, or a custom one, all five are set to NotRequired.
    /// </summary>
    protected void SetLotType()
    {
        var lotType = ProductModel.ProductType?.LotType;
        if (lotType == null || lotType.Code == "custom")
        {
            ProductModel.EggProductionSystemRequirement = PropertyRequirement.NotRequired;
            ProductModel.EggProducerCodeRequirement = PropertyRequirement.NotRequired;
            ProductModel.LayDateRequirement = PropertyRequirement.NotRequired;
            ProductModel.ProductionDateRequirement = PropertyRequirement.NotRequired;
            ProductModel.BestBeforeDateRequirement = PropertyRequirement.NotRequired;
        }
        else if (lotType.Code != "custom")
        {
            ProductModel.EggProductionSystemRequirement = lotType.EggProductionSystemRequirement;
            ProductModel.EggProducerCodeRequirement = lotType.EggProducerCodeRequirement;
            ProductModel.LayDateRequirement = lotType.LayDateRequirement;
            ProductModel.ProductionDateRequirement = lotType.ProductionDateRequirement;
            ProductModel.BestBeforeDateRequirement = lotType.BestBeforeDateRequirement;
        }
    }

    /// <summary>
    /// Raises change notifications for the computed flags, then derives every tab and field
    /// visibility from the product type.
    /// </summary>
    protected void RefreshVisibilities()
    {
        OnPropertyChanged(nameof(CanChangeStockTrackingType));
        OnPropertyChanged(nameof(IsLotPropertiesVisible));
        OnPropertyChanged(nameof(IsLotPropertiesEnabled));
        OnPropertyChanged(nameof(IsOperationalUomVisible));
        OnPropertyChanged(nameof(IsPackagingMaterialTypeVisible));

        // Everything is collapsed first, so switching from one type to another never leaves the
        // previous type's fields showing.
        EggDefectVisible = Visibility.Collapsed;
        EggGradeVisible = Visibility.Collapsed;
        EggSizeMappingsVisible = Visibility.Collapsed;
        EggSizeVisible = Visibility.Collapsed;
        EggProductionSystemVisible = Visibility.Collapsed;
        ExpirationDaysVisible = Visibility.Collapsed;
        BomTabVisible = Visibility.Collapsed;

        // With no product type the tabs and fields stay collapsed, and so does the classification
        // tab.
        if (ProductModel.ProductType == null)
        {
            return;
        }

        // For rawegg: production system, grade and expiration are shown; gradedegg adds egg size;
        // packagedegg adds the size mappings and the BOM tab. Any other code leaves everything
        // collapsed.
        if (ProductModel.ProductType.Code == "rawegg")
        {
            EggProductionSystemVisible = Visibility.Visible;
            EggGradeVisible = Visibility.Visible;
            // Example: a rawegg product with grade code "B" shows the defect field; any other
            // grade, or no grade, hides it.
            EggDefectVisible = ProductModel.EggGrade?.Code == "B" ? Visibility.Visible : Visibility.Collapsed;
            ExpirationDaysVisible = Visibility.Visible;
        }
        else if (ProductModel.ProductType.Code == "gradedegg")
        {
            EggProductionSystemVisible = Visibility.Visible;
            EggGradeVisible = Visibility.Visible;
            EggSizeVisible = Visibility.Visible;
        }
        else if (ProductModel.ProductType.Code == "packagedegg")
        {
            EggProductionSystemVisible = Visibility.Visible;
            EggGradeVisible = Visibility.Visible;
            EggSizeMappingsVisible = Visibility.Visible;
            BomTabVisible = Visibility.Visible;
        }
    }

    //Collection ProductSuppliers

    protected ProductSupplier? ShowProductSupplierDetailWindow(ProductSupplier? productSupplier = null)
    {
        // The dialog gets the product entity plus, when editing, a supplier to prefill.
        var productSupplierDetailWindow = new ProductSupplierDetailDialog(ProductModel.GetEntity(), productSupplier) { Owner = Window };
        var dialogResult = productSupplierDetailWindow.ShowDialog();
        // Cancelling or closing the dialog, or a confirmed dialog with no Result, gives null, and
        // every caller treats null as "do nothing".
        if (dialogResult != true || productSupplierDetailWindow.Result == null)
        {
            return null;
        }

        return productSupplierDetailWindow.Result;
    }

    [RelayCommand]
    protected void AddProductSupplier()
    {
        // Adds the returned supplier as a new row and selects it, so the edit and remove commands
        // apply to it straight away.
        var productSupplier = ShowProductSupplierDetailWindow();
        if (productSupplier == null)
        {
            return;
        }

        var productSupplierModel = new ProductSupplierModel(productSupplier);
        ProductModel.ProductSuppliers.Add(productSupplierModel);
        SelectedProductSupplier = productSupplierModel;
    }

    /// <summary>
    /// Same as the Edit button; EditProductSupplier returns immediately when nothing is selected.
    /// </summary>
    [RelayCommand]
    protected void ProductSupplierGridDoubleClick()
    {
        EditProductSupplier();
    }

    [RelayCommand(CanExecute = nameof(CanEditProductSupplier))]
    protected void EditProductSupplier()
    {
        if (SelectedProductSupplier == null)
        {
            return;
        }

        // The dialog receives a clone, so changes made in a cancelled dialog never touch the row
        // in the grid.
        var existingProductSupplier = SelectedProductSupplier.GetEntity();
        var productSupplier = ShowProductSupplierDetailWindow(existingProductSupplier.GetClone());
        if (productSupplier == null)
        {
            return;
        }

        // The row is replaced with a fresh model at the same position instead of being mutated. A
        // row no longer in the list (index -1) is left alone.
        var index = ProductModel.ProductSuppliers.IndexOf(SelectedProductSupplier);
        if (index != -1)
        {
            ProductModel.ProductSuppliers[index] = new ProductSupplierModel(productSupplier);
        }
    }

    protected bool CanEditProductSupplier()
    {
        if (SelectedProductSupplier == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// After removal the selection moves to the row that took the removed row's place, or to the
    /// new last row. Example: in [A,B,C], removing B (index 1) leaves two rows, Math.Min(1,1)=1
    /// selects C; removing C (index 2) gives Math.Min(2,1)=1 and selects B. An empty list clears
    /// the selection.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveProductSupplier))]
    protected void RemoveProductSupplier()
    {
        if (SelectedProductSupplier == null)
        {
            return;
        }

        var index = ProductModel.ProductSuppliers.IndexOf(SelectedProductSupplier);
        ProductModel.ProductSuppliers.Remove(SelectedProductSupplier);
        if (ProductModel.ProductSuppliers.Count > 0)
        {
            SelectedProductSupplier = ProductModel.ProductSuppliers[Math.Min(index, ProductModel.ProductSuppliers.Count - 1)];
        }
        else
        {
            SelectedProductSupplier = null;
        }
    }

    private bool CanRemoveProductSupplier()
    {
        return SelectedProductSupplier != null;
    }

    [RelayCommand]
    private void SupplierSearch()
    {
        // The chosen supplier is written onto the selected row, so this needs a selected supplier
        // row.
        if (SelectedProductSupplier == null)
        {
            return;
        }

        // Only active suppliers are offered. When a product type is set, the list is also narrowed
        // to suppliers linked to that type.
        var filter = new SupplierFilter
        {
            IsActive = true,
        };

        if (ProductModel.ProductType != null)
        {
            // Assumes every loaded product type has an Id; the null-forgiving Value throws
            // otherwise.
            filter.ProductTypeIds = [ProductModel.ProductType.Id!.Value];
        }

        var supplierSearchWindow = new SupplierSearchWindow(filter);
        supplierSearchWindow.Owner = Window;

        var dialogResult = supplierSearchWindow.ShowDialog();
        // Here a false dialog result with a non-null Result still assigns the supplier.
        if (dialogResult == null || supplierSearchWindow.Result == null)
        {
            return;
        }

        // Mutates the existing row in place, unlike EditProductSupplier, which replaces the row.
        SelectedProductSupplier.Supplier = supplierSearchWindow.Result;
    }

    //Collection ProductUoms

    [RelayCommand]
    protected void SearchProductUoms()
    {
        // Offers only active derived units, excluding any unit already in ProductUoms, so the same
        // unit cannot be added twice through this dialog.
        var filter = new UomFilter
        {
            IsActive = true,
            UomType = UomType.Derived,
            ExcludedIds = ProductModel.ProductUoms
            .Select(pu => pu.UOM.Id!.Value)
            .ToList()
        };

        // BaseUom is loaded with each unit.
        var baseIncludes = new[] { nameof(UOM.BaseUom) };

        var selectionWindow = new ProductUomMultiSelectWindow(filter, baseIncludes)
        {
            Owner = Window
        };

        var dialogResult = selectionWindow.ShowDialog();
        if (dialogResult != true || selectionWindow.Result == null)
        {
            return;
        }

        // Each unit picked becomes a new ProductUom row. ProductId is the current model's Id,
        // which is null for a product that has not been saved yet.
        foreach (var selectedUom in selectionWindow.Result)
        {
            var productUom = new ProductUom
            {
                UOMId = selectedUom.Id,
                UOM = selectedUom,
                ProductId = ProductModel.Id
            };

            var productUomModel = new ProductUomModel(productUom);
            ProductModel.ProductUoms.Add(productUomModel);
        }
    }

    [RelayCommand(CanExecute = nameof(CanRemoveProductUom))]
    protected void RemoveProductUom()
    {
        if (SelectedProductUom == null)
        {
            return;
        }

        // Unlike supplier removal, no new row is selected afterwards.
        ProductModel.ProductUoms.Remove(SelectedProductUom);
    }

    protected bool CanRemoveProductUom()
    {
        return SelectedProductUom != null;
    }

    //Collection BOMs

    [RelayCommand]
    protected void AddBOM()
    {
        // The BOM dialog gets no product context. A confirmed result is appended as a new row.
        var bomDialog = new BOMDetailDialog();
        bomDialog.Owner = Window;
        var dialogResult = bomDialog.ShowDialog();
        if (dialogResult != true || bomDialog.Result == null)
        {
            return;
        }

        ProductModel.BOMs.Add(new BOMModel(bomDialog.Result));
    }

    [RelayCommand]
    protected void BOMGridDoubleClick()
    {
        EditBOM();
    }

    [RelayCommand(CanExecute = nameof(CanEditBOM))]
    protected void EditBOM()
    {
        if (SelectedBOM == null)
        {
            return;
        }

        var bom = SelectedBOM.GetEntity();
        // Edits a clone and swaps a new BOMModel in at the same index, following the same pattern
        // as suppliers.
        var bomDialog = new BOMDetailDialog(bom.GetClone());
        bomDialog.Owner = Window;
        var dialogResult = bomDialog.ShowDialog();
        if (dialogResult != true || bomDialog.Result == null)
        {
            return;
        }

        var index = ProductModel.BOMs.IndexOf(SelectedBOM);
        if (index != -1)
        {
            ProductModel.BOMs[index] = new BOMModel(bomDialog.Result);
        }
    }

    protected bool CanEditBOM()
    {
        return SelectedBOM != null;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveBOM))]
    protected async Task RemoveBOM()
    {
        if (SelectedBOM == null)
        {
            return;
        }
        ProductModel.BOMs.Remove(SelectedBOM);

        // Completes synchronously; the Task return type only gives the command an async shape.
        await Task.CompletedTask;
    }

    protected bool CanRemoveBOM()
    {
        return SelectedBOM != null;
    }

    #region Collection ProductPackagings

    private ProductPackaging? ShowProductPackagingDetailDialog(ProductPackaging? productPackaging = null)
    {
        // The packaging dialog can offer only units already in ProductUoms, so the product's units
        // should be added before its packagings.
        var availableProductUoms = ProductModel.ProductUoms.Select(pu => pu.UOM).ToList();
        var productPackagingDetailWindow = new ProductPackagingDetailDialog(availableProductUoms, productPackaging) { Owner = Window };
        var dialogResult = productPackagingDetailWindow.ShowDialog();
        if (dialogResult != true || productPackagingDetailWindow.Result == null)
        {
            return null;
        }

        return productPackagingDetailWindow.Result;
    }

    [RelayCommand]
    protected async Task AddProductPackaging()
    {
        // A null result means the dialog was cancelled and nothing is added.
        var productPackaging = ShowProductPackagingDetailDialog();
        if (productPackaging == null)
        {
            return;
        }
        ProductModel.ProductPackagings.Add(new ProductPackagingModel(productPackaging));

        await Task.CompletedTask;
    }

    [RelayCommand]
    protected async Task ProductPackagingGridDoubleClick()
    {
        // Double-clicking a packaging row runs the same edit as the Edit button.
        await EditProductPackaging();
    }

    [RelayCommand(CanExecute = nameof(CanEditProductPackaging))]
    protected async Task EditProductPackaging()
    {
        if (SelectedProductPackaging == null)
        {
            return;
        }

        // Edits a clone and replaces the selected row at its index; a cancelled dialog leaves the
        // row untouched.
        var existingProductPackaging = SelectedProductPackaging.GetEntity();
        var productPackaging = ShowProductPackagingDetailDialog(existingProductPackaging.GetClone());
        if (productPackaging == null)
        {
            return;
        }

        var index = ProductModel.ProductPackagings.IndexOf(SelectedProductPackaging);
        if (index != -1)
        {
            ProductModel.ProductPackagings[index] = new ProductPackagingModel(productPackaging);
        }

        await Task.CompletedTask;
    }

    protected bool CanEditProductPackaging()
    {
        return SelectedProductPackaging != null;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveProductPackaging))]
    protected async Task RemoveProductPackaging()
    {
        if (SelectedProductPackaging == null)
        {
            return;
        }

        // Removes the selected packaging without choosing a new selection.
        ProductModel.ProductPackagings.Remove(SelectedProductPackaging);

        await Task.CompletedTask;
    }

    protected bool CanRemoveProductPackaging()
    {
        return SelectedProductPackaging != null;
    }

    #endregion

    /// <summary>
    /// Double-click on the handling unit grid; it does nothing when no mapping is selected.
    /// </summary>
    [RelayCommand]
    protected async Task HandlingGridDoubleClick()
    {
        await EditProductHandlingUnitTypeMapping();
    }

    [RelayCommand]
    protected async Task AddProductHandlingUnitTypeMapping()
    {
        // The mapping dialog gets no product or unit context. A confirmed result is appended as a
        // new row.
        var productHandlingUnitTypeMappingDetailDialog = new ProductHandlingUnitTypeMappingDetailDialog();
        productHandlingUnitTypeMappingDetailDialog.Owner = Window;
        var dialogResult = productHandlingUnitTypeMappingDetailDialog.ShowDialog();
        if (dialogResult != true || productHandlingUnitTypeMappingDetailDialog.Result == null)
        {
            return;
        }

        ProductModel.ProductHandlingUnitTypeMappings.Add(new ProductHandlingUnitTypeMappingModel(productHandlingUnitTypeMappingDetailDialog.Result));

        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanEditProductHandlingUnitTypeMapping))]
    protected async Task EditProductHandlingUnitTypeMapping()
    {
        if (SelectedProductHandlingUnitTypeMapping == null)
        {
            return;
        }

        // Edits a clone; on confirmation the row is replaced at the same index.
        var productHandlingUnitTypeMapping = SelectedProductHandlingUnitTypeMapping.GetEntity();
        var productHandlingUnitTypeMappingDetailDialog = new ProductHandlingUnitTypeMappingDetailDialog(productHandlingUnitTypeMapping.GetClone());
        productHandlingUnitTypeMappingDetailDialog.Owner = Window;
        var dialogResult = productHandlingUnitTypeMappingDetailDialog.ShowDialog();
        if (dialogResult != true || productHandlingUnitTypeMappingDetailDialog.Result == null)
        {
            return;
        }

        var index = ProductModel.ProductHandlingUnitTypeMappings.IndexOf(SelectedProductHandlingUnitTypeMapping);
        if (index != -1)
        {
            ProductModel.ProductHandlingUnitTypeMappings[index] = new ProductHandlingUnitTypeMappingModel(productHandlingUnitTypeMappingDetailDialog.Result);
        }

        await Task.CompletedTask;
    }

    protected bool CanEditProductHandlingUnitTypeMapping()
    {
        return SelectedProductHandlingUnitTypeMapping != null;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveProductHandlingUnitTypeMapping))]
    protected async Task RemoveProductHandlingUnitTypeMapping()
    {
        if (SelectedProductHandlingUnitTypeMapping == null)
        {
            return;
        }
        // Removes the selected mapping without choosing a new selection.
        ProductModel.ProductHandlingUnitTypeMappings.Remove(SelectedProductHandlingUnitTypeMapping);

        await Task.CompletedTask;
    }

    protected bool CanRemoveProductHandlingUnitTypeMapping()
    {
        return SelectedProductHandlingUnitTypeMapping != null;
    }

    //Collection PackSpecProducts

    [RelayCommand]
    protected async Task AddPackSpecProduct()
    {
        // Passes a list snapshot of the model's AvailableUoms, so units added while the dialog is
        // open are not offered.
        var packSpecProductDetailDialog = new PackSpecProductDetailDialog(ProductModel.AvailableUoms.ToList());
        packSpecProductDetailDialog.Owner = Window;
        var dialogResult = packSpecProductDetailDialog.ShowDialog();
        if (dialogResult != true || packSpecProductDetailDialog.Result == null)
        {
            return;
        }

        ProductModel.PackSpecProducts.Add(new PackSpecProductModel(packSpecProductDetailDialog.Result));

        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanEditPackSpecProduct))]
    protected async Task EditPackSpecProduct()
    {
        if (SelectedPackSpecProduct == null)
        {
            return;
        }

        var packSpecProduct = SelectedPackSpecProduct.GetEntity();
        // The edit dialog gets the same unit snapshot plus a clone of the selected row. On
        // confirmation the row is replaced at its index.
        var packSpecProductDetailDialog = new PackSpecProductDetailDialog(ProductModel.AvailableUoms.ToList(), packSpecProduct.GetClone());
        packSpecProductDetailDialog.Owner = Window;
        var dialogResult = packSpecProductDetailDialog.ShowDialog();
        if (dialogResult != true || packSpecProductDetailDialog.Result == null)
        {
            return;
        }

        var index = ProductModel.PackSpecProducts.IndexOf(SelectedPackSpecProduct);
        if (index != -1)
        {
            ProductModel.PackSpecProducts[index] = new PackSpecProductModel(packSpecProductDetailDialog.Result);
        }

        await Task.CompletedTask;
    }

    protected bool CanEditPackSpecProduct()
    {
        return SelectedPackSpecProduct != null;
    }

    [RelayCommand(CanExecute = nameof(CanRemovePackSpecProduct))]
    protected async Task RemovePackSpecProduct()
    {
        if (SelectedPackSpecProduct == null)
        {
            return;
        }
        // Removes the selected pack spec row without choosing a new selection.
        ProductModel.PackSpecProducts.Remove(SelectedPackSpecProduct);

        await Task.CompletedTask;
    }

    protected bool CanRemovePackSpecProduct()
    {
        return SelectedPackSpecProduct != null;
    }

    #endregion

    #region Validation

    /// <summary>
    /// Runs the local validation rules and shows the first failure reason in an error dialog. It
    /// returns false so the caller can abort.
    /// </summary>
    protected bool Validate(Product product)
    {
        var vr = _productValidator.Validate(product);
        if (!vr.IsValid)
        {
            _messageDialogService.ShowError(vr.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Looks up a product by the model's reference. Another product holding it is a duplicate, but
    /// finding the product being edited is allowed. Example: editing product X with reference R,
    /// the lookup returns X, Ids match, and validation passes.
    /// </summary>
    public async Task<bool> ValidateDatabase(Product product)
    {
        var reference = await _productService.FindByReferenceAsync(ProductModel.Reference);
        if (reference != null && reference.Id != ProductModel.Id)
        {
            _messageDialogService.Show("Referencia já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        return true;
    }

    #endregion

    #region Initalization

    /// <summary>
    /// Resolves every service, sets up unit grouping and dirty tracking for egg sizes, then starts
    /// loading. The constructor does not wait for loading to finish.
    /// </summary>
    public ProductDetailVM(Guid? productId = null)
    {
        _eggDefectService = ServiceLocator.GetRequiredService<IEggDefectService>();
        _eggGradeService = ServiceLocator.GetRequiredService<IEggGradeService>();
        _eggSizeService = ServiceLocator.GetRequiredService<IEggSizeService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<ProductDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _packagingMaterialTypeService = ServiceLocator.GetRequiredService<IPackagingMaterialTypeService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _stockTrackingTypeService = ServiceLocator.GetRequiredService<IStockTrackingTypeService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();

        // Groups the units view by category, matching groups by entity Id; this needs the Category
        // include that RefreshUoms requests.
        UomsView.GroupDescriptions.Add(new EntityByIdGroupDescription<UOM, UOMCategory>(u => u.Category));
        // Checking or unchecking an egg size is a change to save; loading a product clears the
        // flag again once SelectedEggSizes is rebuilt.
        SelectedEggSizes.CollectionChanged += (_, _) => ProductModel.IsChanged = true;

        // Fire-and-forget call; InitializeAsync catches its own exceptions, so none are lost on
        // the discarded task.
        _ = InitializeAsync(productId);
    }

    /// <summary>
    /// The lookup lists must be filled first: PrepareNewProduct picks the first item of several of
    /// them, and LoadProductAsync resolves the product's references against them.
    /// </summary>
    private async Task InitializeAsync(Guid? productId)
    {
        try
        {
            await RefreshDataAsync();
            if (productId == null)
            {
                PrepareNewProduct();
                return;
            }

            await LoadProductAsync(productId.Value);
        }
        catch (Exception e)
        {
            // Any failure, including a missing product in LoadProductAsync, is logged, shown, and
            // closes the window.
            _logger.LogError(e, "Erro ao inicializar ProductDetailVM");
            _messageDialogService.Show(e.Message);
            RequestClose?.Invoke();
        }
    }

    protected async Task RefreshDataAsync()
    {
        // The eight lookup refreshes run concurrently. Each one marshals its collection updates
        // onto the UI thread, and the method finishes when all are done or rethrows a failure.
        await Task.WhenAll(
            RefreshEggDefects(),
            RefreshEggGrades(),
            RefreshEggSizes(),
            RefreshEggProductionSystems(),
            RefreshPackagingMaterialTypes(),
            RefreshProductTypes(),
            RefreshStockTrackingTypes(),
            RefreshUoms()
        );
    }

    /// <summary>
    /// Refills the defect list and re-points the model's selection to the new instance with the
    /// same Id. The selection becomes null when that Id is gone or nothing was selected.
    /// </summary>
    protected async Task RefreshEggDefects()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggDefects = await _eggDefectService.GetAllAsync();
            var selectedEggDefectId = ProductModel.EggDefect?.Id;
            EggDefects.Clear();
            foreach (var eggDefect in eggDefects)
            {
                EggDefects.Add(eggDefect);
            }

            ProductModel.EggDefect = selectedEggDefectId == null
                ? null
                : EggDefects.FirstOrDefault(x => x.Id == selectedEggDefectId);
        });
    }

    /// <summary>
    /// Same refill-and-reselect-by-Id pattern as egg defects, for grades.
    /// </summary>
    protected async Task RefreshEggGrades()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggGrades = await _eggGradeService.GetAllAsync();
            var selectedEggGradeId = ProductModel.EggGrade?.Id;
            EggGrades.Clear();
            foreach (var eggGrade in eggGrades)
            {
                EggGrades.Add(eggGrade);
            }

            ProductModel.EggGrade = selectedEggGradeId == null
                ? null
                : EggGrades.FirstOrDefault(x => x.Id == selectedEggGradeId);
        });
    }

    /// <summary>
    /// Refills sizes without restoring any selection; LoadProductAsync resolves EggSize and
    /// SelectedEggSizes against this list later.
    /// </summary>
    protected async Task RefreshEggSizes()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggSizes = await _eggSizeService.GetAllAsync();
            EggSizes.Clear();
            foreach (var eggSize in eggSizes)
            {
                EggSizes.Add(eggSize);
            }
        });
    }
    

    /// <summary>
    /// Refills production systems and reselects the model's current one by Id, or null.
    /// </summary>
    protected async Task RefreshEggProductionSystems()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            var selectedEggProductionSystemId = ProductModel.EggProductionSystem?.Id;
            EggProductionSystems.Clear();
            foreach (var eggProductionSystem in eggProductionSystems)
            {
                EggProductionSystems.Add(eggProductionSystem);
            }

            ProductModel.EggProductionSystem = selectedEggProductionSystemId == null
                ? null
                : EggProductionSystems.FirstOrDefault(x => x.Id == selectedEggProductionSystemId);
        });
    }

    /// <summary>
    /// Fetches off the UI thread and sorts by name. Only the collection update and reselection run
    /// on the UI thread.
    /// </summary>
    protected async Task RefreshPackagingMaterialTypes()
    {
        var items = await _packagingMaterialTypeService.GetAllAsync();
        var sorted = items.OrderBy(x => x.Name).ToList();

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            var selectedPackagingMaterialTypeId = ProductModel.PackagingMaterialType?.Id;
            PackagingMaterialTypes.Clear();
            foreach (var item in sorted)
            {
                PackagingMaterialTypes.Add(item);
            }

            ProductModel.PackagingMaterialType = selectedPackagingMaterialTypeId == null
                ? null
                : PackagingMaterialTypes.FirstOrDefault(x => x.Id == selectedPackagingMaterialTypeId);
        });
    }

    protected async Task RefreshProductTypes()
    {
        // LotType is included because the stock tracking rules and lot requirements read
        // ProductType.LotType.
        var productTypes = await _productTypeService.GetAllAsync(["LotType"]);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            var selectedProductTypeId = ProductModel.ProductType?.Id;
            ProductTypes.Clear();
            foreach (var productType in productTypes)
            {
                ProductTypes.Add(productType);
            }

            // Assigning the product type raises the ProductType case in
            // ProductModel_PropertyChanged, which can reset the stock tracking type.
            ProductModel.ProductType = selectedProductTypeId == null
                ? null
                : ProductTypes.FirstOrDefault(x => x.Id == selectedProductTypeId);
        });
    }

    protected async Task RefreshStockTrackingTypes()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var stockTrackingTypes = await _stockTrackingTypeService.GetAllAsync();
            var selectedStockTrackingTypeId = ProductModel.StockTrackingType?.Id;
            StockTrackingTypes.Clear();
            foreach (var stockTrackingType in stockTrackingTypes)
            {
                StockTrackingTypes.Add(stockTrackingType);
            }

            // Unlike the other refreshes, a model with no tracking type is left untouched instead
            // of being set to null.
            if (selectedStockTrackingTypeId != null)
            {
                ProductModel.StockTrackingType = StockTrackingTypes.FirstOrDefault(x => x.Id == selectedStockTrackingTypeId);
            }
        });
    }

    protected async Task RefreshUoms()
    {
        // Only active units of the default type go into the main unit list; derived units are
        // added through SearchProductUoms instead.
        var filter = new UomFilter
        {
            IsActive = true,
            UomType = UomType.Default
        };

        var includes = new[]
        {
            nameof(UOM.Category)
        };

        var uoms = await _uomService.GetAllAsync(filter: filter, includes: includes);
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            var selectedUomId = ProductModel.UOM?.Id;
            Uoms.Clear();
            foreach (var uom in uoms)
            {
                Uoms.Add(uom);
            }

            ProductModel.UOM = selectedUomId == null
                ? null
                : Uoms.FirstOrDefault(x => x.Id == selectedUomId);

            // Re-applies the category grouping after the underlying collection is refilled.
            UomsView.Refresh();
        });
    }

    /// <summary>
    /// Builds a blank, active, purchasable product that cannot be sold, defaulting to the first
    /// item of each loaded lookup list; items are null if a list is empty.
    /// </summary>
    protected void PrepareNewProduct()
    {
        var productType = ProductTypes.FirstOrDefault();
        var product = new ProductModel
        {
            IsActive = true,
            UOM = Uoms.FirstOrDefault(),
            EggGrade = EggGrades.FirstOrDefault(),
            EggSize = EggSizes.FirstOrDefault(),
            EggProductionSystem = EggProductionSystems.FirstOrDefault(),
            CanBePurchased = true,
            CanBeSold = false
        };

        // The product type is set after the swap, so the new model's subscription is already in
        // place and the ProductType case runs, setting the stock tracking type and lot
        // requirements.
        ProductModel = product;
        ProductModel.ProductType = productType;
        // Those automatic assignments mark the model dirty; clearing the flag keeps Save disabled
        // until the user edits something.
        ProductModel.IsChanged = false;
    }

    /// <summary>
    /// Turns the current product into an unsaved copy, to be created as a new product when saved.
    /// </summary>
    protected void DuplicateProduct()
    {
        var product = ProductModel.GetEntity();
        // The product and every nested child row lose their Ids, down to BOM lines and packaging
        // lines, so saving inserts new rows instead of pointing at the original's.
        product.Id = null;
        // The reference is blanked because ValidateDatabase rejects a reference already held by
        // another product; the user must enter a new one.
        product.Reference = string.Empty;
        product.Name = product.Name + " (copia)";
        foreach (var productBOM in product.BOMs ?? [])
        {
            productBOM.Id = null;
            foreach (var productBOMLine in productBOM.Lines ?? [])
            {
                productBOMLine.Id = null;
            }
        }
        foreach (var productProductSupplier in product.ProductSuppliers ?? [])
        {
            productProductSupplier.Id = null;
        }
        foreach (var productProductUOM in product.ProductUoms ?? [])
        {
            productProductUOM.Id = null;
        }
        foreach (var productProductHandlingUnitTypeMapping in product.ProductHandlingUnitTypeMappings ?? [])
        {
            productProductHandlingUnitTypeMapping.Id = null;
        }
        foreach (var productPackSpecProduct in product.PackSpecProducts ?? [])
        {
            productPackSpecProduct.Id = null;
        }
        foreach (var productProductPackaging in product.ProductPackagings ?? [])
        {
            productProductPackaging.Id = null;
            foreach (var productPackaging in productProductPackaging.ProductPackagingLines ?? [])
            {
                productPackaging.Id = null;
            }
        }

        // Swaps in a model built from the cleared entity while the model's change events are
        // ignored.
        using(SuppressProductModelChanged())
        {
            ProductModel = new ProductModel(product);
        }
        // Suppression above prevents event plumbing; make sure the dirty flag stays clean.
        ProductModel.IsChanged = false;
    }

    /// <summary>
    /// Fetches the product with its edit includes, wraps it in a model and rebinds each lookup
    /// reference to the matching instance in this view model's lists. The selected item is then the
    /// same object as the list entry.
    /// </summary>
    protected async Task LoadProductAsync(Guid productId)
    {
        var product = await _productService.FindByIdAsync(productId, ProductUtil.EditIncludes);
        if (product == null)
        {
            // Thrown to the caller; InitializeAsync and Save catch it in their own handlers.
            throw new Exception("Produto não encontrado");
        }

        var productModel = new ProductModel(product);
        if (productModel.DefaultPurchaseUOM != null)
        {
            // The default purchase and sales units are resolved from AvailableUoms, not from Uoms.
            // If no match is found they become null.
            productModel.DefaultPurchaseUOM = productModel.AvailableUoms.FirstOrDefault(u =>
                u.Id == productModel.DefaultPurchaseUOM.Id);
        }
        if (productModel.DefaultSalesUOM != null)
        {
            productModel.DefaultSalesUOM = productModel.AvailableUoms.FirstOrDefault(u =>
                u.Id == productModel.DefaultSalesUOM.Id);
        }
        if (productModel.OperationalUOMId != null)
        {
            productModel.OperationalUOM = productModel.AvailableUoms.FirstOrDefault(x => x.Id == productModel.OperationalUOMId);
        }
        if (productModel.EggProductionSystemId != null)
        {
            productModel.EggProductionSystem = EggProductionSystems.FirstOrDefault(x => x.Id == productModel.EggProductionSystemId);
        }
        if (productModel.EggDefectId != null)
        {
            productModel.EggDefect = EggDefects.FirstOrDefault(x => x.Id == productModel.EggDefectId);
        }
        if (productModel.EggGradeId != null)
        {
            productModel.EggGrade = EggGrades.FirstOrDefault(x => x.Id == productModel.EggGradeId);
        }
        if (productModel.EggSizeId != null)
        {
            productModel.EggSize = EggSizes.FirstOrDefault(x => x.Id == productModel.EggSizeId);
        }
        if (productModel.StockTrackingTypeId != null)
        {
            productModel.StockTrackingType = StockTrackingTypes.FirstOrDefault(x => x.Id == productModel.StockTrackingTypeId);
        }
        if (productModel.UOMId != null)
        {
            productModel.UOM = Uoms.FirstOrDefault(x => x.Id == productModel.UOMId);
        }
        if (productModel.PackagingMaterialTypeId != null)
        {
            productModel.PackagingMaterialType = PackagingMaterialTypes.FirstOrDefault(x => x.Id == productModel.PackagingMaterialTypeId);
        }
        // Rebuilds the ticked sizes from the stored mappings, skipping mappings with no size Id
        // and Ids absent from EggSizes. Each change here fires the constructor's handler, which
        // sets IsChanged on whichever model is current at that point.
        SelectedEggSizes.Clear();
        foreach (var productEggSizeMapping in product.ProductEggSizeMappings ?? [])
        {
            if (productEggSizeMapping.EggSizeId != null)
            {
                var eggSize = EggSizes.FirstOrDefault(es => es.Id == productEggSizeMapping.EggSizeId);
                if (eggSize != null)
                {
                    SelectedEggSizes.Add(eggSize);
                }
            }
        }

        // Ensure dirty flag stays clean when(real) entity/model state is set
        productModel.IsChanged = false;

        using (SuppressProductModelChanged())
        {
            ProductModel = productModel;
        }
        // Suppression above prevents event plumbing; make sure the dirty flag stays clean.
        ProductModel.IsChanged = false;
    }

    #endregion

    #region Commands

    /// <summary>
    /// Drops supplier rows with no supplier chosen, builds the entity, validates it, checks for a
    /// duplicate reference, saves, and reloads the saved product.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        // Walks backwards so RemoveAt does not shift unvisited rows. Example: with [empty, empty]
        // a forward loop would remove index 0 and then skip the row that moved into it.
        for (var i = ProductModel.ProductSuppliers.Count - 1; i >= 0; i--)
        {
            if (ProductModel.ProductSuppliers[i].Supplier == null)
            {
                ProductModel.ProductSuppliers.RemoveAt(i);
            }
        }

        var product = ProductModel.GetEntity();
        // Size mappings are rebuilt from SelectedEggSizes only for packagedegg, replacing whatever
        // the entity held. This line reads ProductType.Code without a null check.
        if (product.ProductType.Code == "packagedegg")
        {
            product.ProductEggSizeMappings = SelectedEggSizes.Select(es => new ProductEggSizeMapping
            {
                ProductId = product.Id,
                EggSizeId = es.Id
            }).ToList();
        }

        if (!Validate(product))
        {
            return;
        }

        if (!await ValidateDatabase(product))
        {
            return;
        }

        // The message is chosen before saving, while a null Id still means a new record.
        var message = product.Id == null
            ? "Registo Criado!"
            : "Registo Atualizado!";

        try
        {
            var id = await _productService.SaveAsync(product);
            // Reloading replaces the model with the stored state, including new Ids, and clears
            // the dirty flag.
            await LoadProductAsync(id);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception e)
        {
            StringBuilder sb = new();
            // Collects the message of the exception and of each inner exception, one per line, so
            // the underlying cause shows in the dialog.
            while (e != null)
            {
                sb.AppendLine(e.Message);
                e = e.InnerException;
            }
            _messageDialogService.ShowError("Erro: " +sb,"Erro");
        }
    }

    /// <summary>
    /// Save is available only while the model reports unsaved changes.
    /// </summary>
    private bool CanSave()
    {
        return ProductModel.IsChanged;
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New()
    {
        // Starts a blank product straight away; unsaved edits are discarded without a prompt.
        PrepareNewProduct();
    }

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateProduct();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Only an explicit Yes continues; No, Cancel or closing the dialog leave the product
        // untouched.
        if (_messageDialogService.Show("Tem a certeza que quer apagar este produto?", "Confirmação", MessageDialogButton.YesNoCancel, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _productService.DeleteAsync(ProductModel.GetEntity());
            // After a successful delete the form switches to a blank new product. On failure the
            // current product stays loaded.
            PrepareNewProduct();
        }
        catch (Exception e)
        {
            _messageDialogService.Show("Erro ao apagar produto: " + e.Message, "Apagar Produto", MessageDialogButton.OK, MessageDialogIcon.Warning);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var product = await _productService.GetFirstAsync();
        // Nothing is reloaded when the first product is already the one shown.
        if (product == null || product.Id == ProductModel.Id)
        {
            return;
        }

        await LoadProductAsync(product.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Stepping needs a saved product to step from; an unsaved product has no Id and the
        // command does nothing.
        if (ProductModel.Id == null)
        {
            return;
        }

        var product = await _productService.GetNextAsync(ProductModel.Id.Value);
        // A null result or the same product means there is nothing further in that direction.
        if (product == null || product.Id == ProductModel.Id)
        {
            return;
        }

        await LoadProductAsync(product.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (ProductModel.Id == null)
        {
            return;
        }

        // Same rules as Next, moving backwards.
        var product = await _productService.GetPreviousAsync(ProductModel.Id.Value);
        if (product == null || product.Id == ProductModel.Id)
        {
            return;
        }

        await LoadProductAsync(product.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        // Nothing is reloaded when the last product is already the one shown.
        var product = await _productService.GetLastAsync();
        if (product == null || product.Id == ProductModel.Id)
        {
            return;
        }

        await LoadProductAsync(product.Id!.Value);
    }

    #endregion

    /// <summary>
    /// Only a stored record (one with an Id) can be duplicated.
    /// </summary>
    protected bool CanDuplicate() => ProductModel.Id != null;

    /// <summary>
    /// Only a stored record (one with an Id) can be deleted.
    /// </summary>
    protected bool CanDelete() => ProductModel.Id != null;
}
