/*
 * Wraps a Product entity as an observable model whose scalar properties read and write the entity
 * through SetProperty, while each navigation setter also writes the matching foreign-key Id. The
 * constructor gives the entity empty child collections where they are null and hands each one,
 * with its observable counterpart, to SyncCollection. It then builds three private UOM lists from
 * the product's base UOM plus the UOM of each ProductUoms entry, filtered by UseInPurchase and
 * UseInSales, and exposes them read-only. The ProductUoms CollectionChanged handler, a per-item
 * PropertyChanged handler and the UOM setter keep those lists current, and the requirement setters
 * raise notifications for the derived Has* flags.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductModel : BaseEntityModel<Product, ProductModel>, IFactory<Product, ProductModel>
{
    /// <summary>
    /// Backing lists for AvailableUoms, AvailablePurchaseUoms and AvailableSalesUoms. Only this
    /// class changes them; outside code sees them through the read-only wrappers created in the
    /// constructor.
    /// </summary>
    private ObservableCollection<UOM> _availableUoms = [];
    private ObservableCollection<UOM> _availablePurchaseUoms = [];
    private ObservableCollection<UOM> _availableSalesUoms = [];

    public ObservableCollection<BOMModel> BOMs { get; } = [];
    public ObservableCollection<ProductSupplierModel> ProductSuppliers { get; } = [];
    public ObservableCollection<ProductUomModel> ProductUoms { get; } = [];
    public ObservableCollection<ProductHandlingUnitTypeMappingModel> ProductHandlingUnitTypeMappings { get; } = [];
    public ObservableCollection<PackSpecProductModel> PackSpecProducts { get; } = [];
    public ObservableCollection<ProductPackagingModel> ProductPackagings { get; } = [];

    /// <summary>
    /// Creates a fresh Product entity and runs the full constructor on it, so a new model gets the
    /// same collections, lists and subscriptions as a loaded one.
    /// </summary>
    public ProductModel() : this(new()) { }

    public ProductModel(Product product) : base(product)
    {
        // Null collections on the entity are replaced with empty ones before syncing, so
        // constructing the model also changes the entity it wraps.
        product.BOMs ??= [];
        // BOMs is the only collection given an explicit factory, which builds each BOMModel from
        // its entity.
        SyncCollection(product.BOMs, BOMs, e => new(e));

        product.ProductSuppliers ??= [];
        SyncCollection(product.ProductSuppliers, ProductSuppliers);

        product.ProductUoms ??= [];
        SyncCollection(product.ProductUoms, ProductUoms);

        product.ProductHandlingUnitTypeMappings ??= [];
        SyncCollection(product.ProductHandlingUnitTypeMappings, ProductHandlingUnitTypeMappings);

        product.ProductPackagings ??= [];
        SyncCollection(product.ProductPackagings, ProductPackagings);

        product.PackSpecProducts ??= [];
        SyncCollection(product.PackSpecProducts, PackSpecProducts);

        // The wrappers are created while the lists are still empty. A ReadOnlyObservableCollection
        // wraps its list rather than copying it, so the items added below and every later change
        // show through.
        AvailableUoms = new(_availableUoms);
        AvailablePurchaseUoms = new(_availablePurchaseUoms);
        AvailableSalesUoms = new(_availableSalesUoms);

        // The base UOM goes first and into all three lists, whatever the UseInPurchase and
        // UseInSales flags of any ProductUom say.
        if (product.UOM != null)
        {
            _availableUoms.Add(product.UOM);
            _availablePurchaseUoms.Add(product.UOM);
            _availableSalesUoms.Add(product.UOM);
        }

        // This must run after ProductUoms has been filled by SyncCollection above. Each existing
        // item is subscribed so that later toggles of its purchase or sales flag update the lists.
        foreach (var puom in ProductUoms)
        {
            puom.PropertyChanged += ProductUom_PropertyChanged;
            _availableUoms.Add(puom.UOM);
            if (puom.UseInPurchase) _availablePurchaseUoms.Add(puom.UOM);
            if (puom.UseInSales) _availableSalesUoms.Add(puom.UOM);
        }

        // Only Add and Remove actions are handled. Other actions, such as Reset from a Clear,
        // leave the three lists and the item subscriptions as they were.
        ProductUoms.CollectionChanged += (s, e) =>
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        foreach (ProductUomModel model in e.NewItems)
                        {
                            model.PropertyChanged += ProductUom_PropertyChanged;
                            _availableUoms.Add(model.UOM);
                            if (model.UseInPurchase) _availablePurchaseUoms.Add(model.UOM);
                            if (model.UseInSales) _availableSalesUoms.Add(model.UOM);
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        foreach (ProductUomModel model in e.OldItems)
                        {
                            // Unsubscribing stops a removed item from changing the lists later.
                            // The flags read here match the lists, because
                            // ProductUom_PropertyChanged has kept them in step while the item was
                            // in the collection.
                            model.PropertyChanged -= ProductUom_PropertyChanged;
                            _availableUoms.Remove(model.UOM);
                            if (model.UseInPurchase) _availablePurchaseUoms.Remove(model.UOM);
                            if (model.UseInSales) _availableSalesUoms.Remove(model.UOM);
                        }
                    }
                    break;
            }
        };
    }

    /// <summary>
    /// Reacts only to the UseInPurchase and UseInSales properties; any other property change, or a
    /// sender that is not a ProductUomModel, is ignored. For example, switching UseInSales from
    /// true to false removes that item's UOM from the sales list, and switching it back adds it at
    /// the end.
    /// </summary>
    private void ProductUom_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not ProductUomModel puomModel) return;

        if (e.PropertyName == nameof(ProductUomModel.UseInPurchase))
        {
            if (puomModel.UseInPurchase) _availablePurchaseUoms.Add(puomModel.UOM);
            else _availablePurchaseUoms.Remove(puomModel.UOM);
        }
        if (e.PropertyName == nameof(ProductUomModel.UseInSales))
        {
            if (puomModel.UseInSales) _availableSalesUoms.Add(puomModel.UOM);
            else _availableSalesUoms.Remove(puomModel.UOM);
        }
    }

    /// <summary>
    /// Static factory required by IFactory; it does the same as the entity constructor.
    /// </summary>
    public static ProductModel New(Product e) => new(e);

    /// <summary>
    /// Read-only; the model never assigns the entity's Id.
    /// </summary>
    public Guid? Id => _entity.Id;

    public string Reference
    {
        get => _entity.Reference;
        set => SetProperty(_entity.Reference, value, _entity, (u, n) => u.Reference = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string? GTIN
    {
        get => _entity.GTIN;
        set => SetProperty(_entity.GTIN, value, _entity, (u, n) => u.GTIN = n);
    }

    public int ExpirationDays
    {
        get => _entity.ExpirationDays;
        set => SetProperty(_entity.ExpirationDays, value, _entity, (u, n) => u.ExpirationDays = n);
    }

    public string? Barcode
    {
        get => _entity.Barcode;
        set => SetProperty(_entity.Barcode, value, _entity, (u, n) => u.Barcode = n);
    }

    public Guid? ProductTypeId
    {
        get => _entity.ProductTypeId;
        // The Id properties have private setters. They change only through the matching navigation
        // setter, which keeps each Id in step with its object.
        private set => SetProperty(_entity.ProductTypeId, value, _entity, (u, n) => u.ProductTypeId = n);
    }

    public Guid? UOMId
    {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
    }

    public Guid? EggGradeId
    {
        get => _entity.EggGradeId;
        private set => SetProperty(_entity.EggGradeId, value, _entity, (u, n) => u.EggGradeId = n);
    }

    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        private set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }

    public Guid? EggSizeId
    {
        get => _entity.EggSizeId;
        private set => SetProperty(_entity.EggSizeId, value, _entity, (u, n) => u.EggSizeId = n);
    }

    public Guid? EggDefectId
    {
        get => _entity.EggDefectId;
        private set => SetProperty(_entity.EggDefectId, value, _entity, (u, n) => u.EggDefectId = n);
    }

    public Guid? StockTrackingTypeId
    {
        get => _entity.StockTrackingTypeId;
        private set => SetProperty(_entity.StockTrackingTypeId, value, _entity, (u, n) => u.StockTrackingTypeId = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public bool HasQualityControl
    {
        get => _entity.HasQualityControl;
        set => SetProperty(_entity.HasQualityControl, value, _entity, (u, n) => u.HasQualityControl = n);
    }

    public bool CanBePurchased
    {
        get => _entity.CanBePurchased;
        set => SetProperty(_entity.CanBePurchased, value, _entity, (u, n) => u.CanBePurchased = n);
    }

    public bool CanBeSold
    {
        get => _entity.CanBeSold;
        set => SetProperty(_entity.CanBeSold, value, _entity, (u, n) => u.CanBeSold = n);
    }

    public Guid? DefaultPurchaseUOMId
    {
        get => _entity.DefaultPurchaseUOMId;
        private set => SetProperty(_entity.DefaultPurchaseUOMId, value, _entity, (u, n) => u.DefaultPurchaseUOMId = n);
    }

    public Guid? DefaultSalesUOMId
    {
        get => _entity.DefaultSalesUOMId;
        private set => SetProperty(_entity.DefaultSalesUOMId, value, _entity, (u, n) => u.DefaultSalesUOMId = n);
    }

    public Guid? OperationalUOMId
    {
        get => _entity.OperationalUOMId;
        private set => SetProperty(_entity.OperationalUOMId, value, _entity, (u, n) => u.OperationalUOMId = n);
    }

    public Guid? PackagingMaterialTypeId
    {
        get => _entity.PackagingMaterialTypeId;
        private set => SetProperty(_entity.PackagingMaterialTypeId, value, _entity, (u, n) => u.PackagingMaterialTypeId = n);
    }

    public string? AltReference
    {
        get => _entity.AltReference;
        set => SetProperty(_entity.AltReference, value, _entity, (u, n) => u.AltReference = n);
    }

    public Shared.Common.Enums.PropertyRequirement EggProductionSystemRequirement
    {
        get => _entity.EggProductionSystemRequirement;
        set
        {
            // The result of SetProperty is ignored, so HasEggProductionSystem is announced even
            // when the value did not change. The same holds for the other requirement setters
            // below.
            SetProperty(_entity.EggProductionSystemRequirement, value, _entity, (u, n) => u.EggProductionSystemRequirement = n);
            OnPropertyChanged(nameof(HasEggProductionSystem));
        }
    }

    public Shared.Common.Enums.PropertyRequirement EggProducerCodeRequirement
    {
        get => _entity.EggProducerCodeRequirement;
        set
        {
            SetProperty(_entity.EggProducerCodeRequirement, value, _entity, (u, n) => u.EggProducerCodeRequirement = n);
            OnPropertyChanged(nameof(HasEggProducerCode));
        }
    }

    public Shared.Common.Enums.PropertyRequirement LayDateRequirement
    {
        get => _entity.LayDateRequirement;
        set
        {
            SetProperty(_entity.LayDateRequirement, value, _entity, (u, n) => u.LayDateRequirement = n);
            OnPropertyChanged(nameof(HasLayDate));
        }
    }

    public Shared.Common.Enums.PropertyRequirement ProductionDateRequirement
    {
        get => _entity.ProductionDateRequirement;
        set
        {
            SetProperty(_entity.ProductionDateRequirement, value, _entity, (u, n) => u.ProductionDateRequirement = n);
            OnPropertyChanged(nameof(HasProductionDate));
        }
    }

    public Shared.Common.Enums.PropertyRequirement BestBeforeDateRequirement
    {
        get => _entity.BestBeforeDateRequirement;
        set
        {
            SetProperty(_entity.BestBeforeDateRequirement, value, _entity, (u, n) => u.BestBeforeDateRequirement = n);
            OnPropertyChanged(nameof(HasBestBeforeDate));
        }
    }

    public ProductType? ProductType
    {
        get => _entity.ProductType;
        set
        {
            SetProperty(_entity.ProductType, value, _entity, (u, n) => u.ProductType = n);
            // The Id is written even when SetProperty reports no change, and a null value clears
            // it. The other navigation setters below follow the same pattern, except UOM.
            ProductTypeId = value?.Id;
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            var oldUom = _entity.UOM;
            // The Id and the UOM lists are updated only when SetProperty reports that the value
            // actually changed.
            if (SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n))
            {
                UOMId = value?.Id;
                // The old base UOM stays in the lists while any ProductUom still refers to that
                // same instance. Otherwise it is removed from all three, even from lists its flags
                // never put it in.
                if (oldUom != null && !ProductUoms.Any(pu => ReferenceEquals(pu.UOM, oldUom)))
                {
                    _availableUoms.Remove(oldUom);
                    _availablePurchaseUoms.Remove(oldUom);
                    _availableSalesUoms.Remove(oldUom);
                }
                if (value != null)
                {
                    // Inserting at index 0 keeps the base UOM first, and the Contains check skips
                    // lists that already hold it through a ProductUom. For example, base kg with
                    // ProductUoms [box, purchase only] gives all [kg, box], purchase [kg, box] and
                    // sales [kg]. Setting UOM to box removes kg, because no ProductUom uses it,
                    // and inserts box only into sales, giving all [box], purchase [box] and sales
                    // [box].
                    if (!_availableUoms.Contains(value)) _availableUoms.Insert(0, value);
                    if (!_availablePurchaseUoms.Contains(value)) _availablePurchaseUoms.Insert(0, value);
                    if (!_availableSalesUoms.Contains(value)) _availableSalesUoms.Insert(0, value);
                }
            }
        }
    }

    /// <summary>
    /// Plain auto-properties that are not stored on the entity and raise no change notification,
    /// unlike the entity-backed properties.
    /// </summary>
    public decimal CurrentStock { get; set; }

    public decimal OutstandingOrders { get; set; }

    /// <summary>
    /// Read-only views over the private lists, filled by the constructor and kept current by the
    /// handlers and the UOM setter.
    /// </summary>
    public ReadOnlyObservableCollection<UOM> AvailableUoms { get; }

    public ReadOnlyObservableCollection<UOM> AvailablePurchaseUoms { get; }

    public ReadOnlyObservableCollection<UOM> AvailableSalesUoms { get; }

    public EggGrade? EggGrade
    {
        get => _entity.EggGrade;
        set
        {
            SetProperty(_entity.EggGrade, value, _entity, (u, n) => u.EggGrade = n);
            EggGradeId = value?.Id;
        }
    }

    public EggProductionSystem? EggProductionSystem
    {
        get => _entity.EggProductionSystem;
        set
        {
            SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
            EggProductionSystemId = value?.Id;
        }
    }

    public EggSize? EggSize
    {
        get => _entity.EggSize;
        set
        {
            SetProperty(_entity.EggSize, value, _entity, (u, n) => u.EggSize = n);
            EggSizeId = value?.Id;
        }
    }

    public EggDefect? EggDefect
    {
        get => _entity.EggDefect;
        set
        {
            SetProperty(_entity.EggDefect, value, _entity, (u, n) => u.EggDefect = n);
            EggDefectId = value?.Id;
        }
    }

    public StockTrackingType? StockTrackingType
    {
        get => _entity.StockTrackingType;
        set
        {
            SetProperty(_entity.StockTrackingType, value, _entity, (u, n) => u.StockTrackingType = n);
            StockTrackingTypeId = value?.Id;
        }
    }

    public UOM? DefaultPurchaseUOM
    {
        get => _entity.DefaultPurchaseUOM;
        set
        {
            SetProperty(_entity.DefaultPurchaseUOM, value, _entity, (u, n) => u.DefaultPurchaseUOM = n);
            DefaultPurchaseUOMId = value?.Id;
        }
    }

    public UOM? DefaultSalesUOM
    {
        get => _entity.DefaultSalesUOM;
        set
        {
            SetProperty(_entity.DefaultSalesUOM, value, _entity, (u, n) => u.DefaultSalesUOM = n);
            DefaultSalesUOMId = value?.Id;
        }
    }

    public UOM? OperationalUOM
    {
        get => _entity.OperationalUOM;
        set
        {
            SetProperty(_entity.OperationalUOM, value, _entity, (u, n) => u.OperationalUOM = n);
            OperationalUOMId = value?.Id;
        }
    }

    public PackagingMaterialType? PackagingMaterialType
    {
        get => _entity.PackagingMaterialType;
        set
        {
            SetProperty(_entity.PackagingMaterialType, value, _entity, (u, n) => u.PackagingMaterialType = n);
            PackagingMaterialTypeId = value?.Id;
        }
    }

    /// <summary>
    /// Each flag is true unless its requirement is NA. Its requirement setter raises the
    /// notification, because the flag has no setter of its own.
    /// </summary>
    public bool HasEggProductionSystem => EggProductionSystemRequirement != Enums.PropertyRequirement.NA;
    public bool HasEggProducerCode => EggProducerCodeRequirement != Enums.PropertyRequirement.NA;
    public bool HasLayDate => LayDateRequirement != Enums.PropertyRequirement.NA;
    public bool HasProductionDate => ProductionDateRequirement != Enums.PropertyRequirement.NA;
    public bool HasBestBeforeDate => BestBeforeDateRequirement != Enums.PropertyRequirement.NA;
}
