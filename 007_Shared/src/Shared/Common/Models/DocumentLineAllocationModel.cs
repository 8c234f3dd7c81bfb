/*
 * Wraps a DocumentLineAllocation entity as an observable model for data binding. Scalar properties
 * read and write the entity's fields through SetProperty, which raises change notifications, and
 * each navigation setter also writes the matching id so the reference and the id stay in step.
 * Setting Product rebuilds the unit options from the product's base unit and its extra units, then
 * reselects the option that matches the current UOM. Choosing an option sets UOM and derives the
 * unit-to-main numerator/denominator pair. The constructor wraps the entity's Product, which
 * builds the options, and then throws if an id is set while its related object is missing.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Util;

namespace Shared.Common.Models;

public partial class DocumentLineAllocationModel : BaseEntityModel<DocumentLineAllocation, DocumentLineAllocationModel>, IFactory< DocumentLineAllocation,DocumentLineAllocationModel>
{
    /// <summary>
    /// Holds the wrapper that Product returns, while the entity itself stores only the raw product.
    /// It must be assigned before RefreshUomOptions runs, because that method reads Product.
    /// </summary>
    private ProductModel productModel;
    /// <summary>
    /// The toolkit generates a SelectedUomOption property from this field, and that property calls
    /// OnSelectedUomOptionChanged only when the value actually changes.
    /// </summary>
    [ObservableProperty] public UomOption selectedUomOption;
    public DocumentLineAllocationModel() : this(new DocumentLineAllocation())
    {
        
    }
    /// <summary>
    /// Get-only and refilled in place by RefreshUomOptions, so a view bound to this instance keeps
    /// working after a refresh.
    /// </summary>
    public ObservableCollection<UomOption> UomOptions { get; } = new ObservableCollection<UomOption>();
    public DocumentLineAllocationModel(DocumentLineAllocation documentLineAllocation) : base(documentLineAllocation) {
        // Going through the Product setter builds UomOptions and selects the option that matches
        // the entity's UOM. That selection runs OnSelectedUomOptionChanged, which rewrites UOM and
        // the stored numerator/denominator from the option.
        if (documentLineAllocation.Product != null) {
            Product = new ProductModel(documentLineAllocation.Product);
        }
        if (UOM != null) {
            SelectedUomOption = UomOptions.FirstOrDefault(u => u.Uom.Id == UOM.Id);
        }
        // Runs last, so a half-loaded entity fails at construction rather than later at first use.
        ValidateRelations();
    }
    /// <summary>
    /// Throws a plain Exception whose message is the property name when an id is present but its
    /// object is not, for example a ProductId with a null Product. Only Product, Lot and UOM are
    /// checked.
    /// </summary>
    private void ValidateRelations() {
        if (_entity.ProductId.HasValue && _entity.Product== null) {
            throw new Exception(nameof(Product));
        }
        if (_entity.LotId.HasValue && _entity.Lot== null) {
            throw new Exception(nameof(Lot));
        }
        if (_entity.UOMId.HasValue && _entity.UOM == null) {
            throw new Exception(nameof(UOM));
        }
        
    }
    /// <summary>
    /// Static factory for the IFactory interface, so generic code can build a model from an entity.
    /// </summary>
    public static DocumentLineAllocationModel New(DocumentLineAllocation e) => new DocumentLineAllocationModel(e);

    
    /// <summary>
    /// The id properties have private setters. They change only through their navigation setters
    /// below, which keeps each id equal to its object's Id, or null when the object is cleared.
    /// </summary>
    public Guid? DocumentLineId {
        get => _entity.DocumentLineId;
        private set => SetProperty(_entity.DocumentLineId, value, _entity, (u, n) => u.DocumentLineId= n);
    }
        
    public Guid? ProductionBatchId {
        get => _entity.ProductionBatchId;
        private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId= n);
    }
        
    public Guid? ProductId {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId= n);
    }
        
    public Guid? ProductPackagingId {
        get => _entity.ProductPackagingId;
        private set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId= n);
    }
        
    public decimal Quantity {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity= n);
    }
        
    public Guid? LotId {
        get => _entity.LotId;
        private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId= n);
    }
        
    public Guid? OriginHandlingUnitId {
        get => _entity.OriginHandlingUnitId;
        private set => SetProperty(_entity.OriginHandlingUnitId, value, _entity, (u, n) => u.OriginHandlingUnitId= n);
    }
        
    public Guid? DestinationHandlingUnitId {
        get => _entity.DestinationHandlingUnitId;
        private set => SetProperty(_entity.DestinationHandlingUnitId, value, _entity, (u, n) => u.DestinationHandlingUnitId= n);
    }
        
    public Guid? UOMId {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId= n);
    }
        
    /// <summary>
    /// Stored copies, not lookups: the UOM setter overwrites both, and writes an empty string when
    /// UOM is null.
    /// </summary>
    public string UOMName {
        get => _entity.UOMName;
        set => SetProperty(_entity.UOMName, value, _entity, (u, n) => u.UOMName= n);
    }
        
    public string UOMAbbreviation {
        get => _entity.UOMAbbreviation;
        set => SetProperty(_entity.UOMAbbreviation, value, _entity, (u, n) => u.UOMAbbreviation= n);
    }
        
    public Guid? MainUOMId {
        get => _entity.MainUOMId;
        private set => SetProperty(_entity.MainUOMId, value, _entity, (u, n) => u.MainUOMId= n);
    }
        
    public decimal MainUOMQuantity {
        get => _entity.MainUOMQuantity;
        set => SetProperty(_entity.MainUOMQuantity, value, _entity, (u, n) => u.MainUOMQuantity= n);
    }
        
    /// <summary>
    /// Written by OnSelectedUomOptionChanged whenever the selected option changes, so a value set
    /// here directly is replaced on the next selection.
    /// </summary>
    public long UOMToMainNumerator {
        get => _entity.UOMToMainNumerator;
        set => SetProperty(_entity.UOMToMainNumerator, value, _entity, (u, n) => u.UOMToMainNumerator= n);
    }
        
    public long UOMToMainDenominator {
        get => _entity.UOMToMainDenominator;
        set => SetProperty(_entity.UOMToMainDenominator, value, _entity, (u, n) => u.UOMToMainDenominator= n);
    }
        
    public Guid? OriginLocationId {
        get => _entity.OriginLocationId;
        private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId= n);
    }
        
    public Guid? DestinationLocationId {
        get => _entity.DestinationLocationId;
        private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId= n);
    }
        
    public Guid? OutputLotId {
        get => _entity.OutputLotId;
        private set => SetProperty(_entity.OutputLotId, value, _entity, (u, n) => u.OutputLotId= n);
    }
        
    public Guid? EggSizeId {
        get => _entity.EggSizeId;
        private set => SetProperty(_entity.EggSizeId, value, _entity, (u, n) => u.EggSizeId= n);
    }
        
    public ProductionBatch ProductionBatch {
        get => _entity.ProductionBatch;
        set {
            SetProperty(_entity.ProductionBatch, value, _entity, (u, n) => u.ProductionBatch= n);
            ProductionBatchId = value?.Id ;
        }
    }
        
    public ProductModel Product {
        get => productModel;
        set {
            // The entity receives the unwrapped entity from GetEntity. SetProperty skips the write
            // and the notification when the new entity equals the current one.
            SetProperty(_entity.Product, value?.GetEntity(), _entity, (u, n) => u.Product= n);
            productModel = value;
            ProductId = value?.Id;
            // Rebuilds the options for the new product. If the current UOM is not among them, the
            // selection drops to null.
            RefreshUomOptions();
        }
    }
        
    public ProductPackaging ProductPackaging {
        get => _entity.ProductPackaging;
        set {
            SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging= n);
            ProductPackagingId = value?.Id ;
            // HasProductPackaging is computed from this property, so its binding must be told to
            // re-read.
            OnPropertyChanged(nameof(HasProductPackaging));
        }
    }
        
    public Location OriginLocation {
        get => _entity.OriginLocation;
        set {
            SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation= n);
            OriginLocationId = value?.Id ;
            OnPropertyChanged(nameof(OriginName));
        }
    }
        
    public Location DestinationLocation {
        get => _entity.DestinationLocation;
        set {
            SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation= n);
            DestinationLocationId = value?.Id ;
        }
    }
        
    public Lot Lot {
        get => _entity.Lot;
        set {
            SetProperty(_entity.Lot, value, _entity, (u, n) => u.Lot= n);
            LotId = value?.Id ;
        }
    }
        
    public HandlingUnit DestinationHandlingUnit {
        get => _entity.DestinationHandlingUnit;
        set {
            SetProperty(_entity.DestinationHandlingUnit, value, _entity, (u, n) => u.DestinationHandlingUnit= n);
            DestinationHandlingUnitId = value?.Id ;
        }
    }
        
    public HandlingUnit OriginHandlingUnit {
        get => _entity.OriginHandlingUnit;
        set {
            SetProperty(_entity.OriginHandlingUnit, value, _entity, (u, n) => u.OriginHandlingUnit= n);
            OriginHandlingUnitId = value?.Id ;
            OnPropertyChanged(nameof(OriginName));
        }
    }
        
    public UOM UOM {
        get => _entity.UOM;
        set {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM= n);
            UOMId = value?.Id ;
            // Clearing UOM also blanks the cached name and abbreviation instead of leaving the old
            // text behind.
            UOMName = value?.Name ?? string.Empty;
            UOMAbbreviation = value?.Abbreviation ?? string.Empty ;
            OnPropertyChanged(nameof(OriginName));
        }
    }
        
    public UOM MainUOM {
        get => _entity.MainUOM;
        set {
            SetProperty(_entity.MainUOM, value, _entity, (u, n) => u.MainUOM= n);
            MainUOMId = value?.Id ;
        }
    }
        
    public Lot OutputLot {
        get => _entity.OutputLot;
        set {
            SetProperty(_entity.OutputLot, value, _entity, (u, n) => u.OutputLot= n);
            OutputLotId = value?.Id ;
        }
    }
        
    public EggSize EggSize {
        get => _entity.EggSize;
        set {
            SetProperty(_entity.EggSize, value, _entity, (u, n) => u.EggSize= n);
            EggSizeId = value?.Id ;
        }
    }

    /// <summary>
    /// Joins the parts that are present with " - ". A location "Dock", lot "L01" and handling unit
    /// "HU9" give "Dock - L01 - HU9", and a location with no lot or unit gives just "Dock". With no
    /// origin location the result is empty, even if a lot is set.
    /// </summary>
    public string OriginName {
        get
        {
            if (OriginLocation == null)
                return string.Empty;

            var parts = new List<string> { OriginLocation.Name };
            if (Lot != null)
                parts.Add(Lot.Code);
            if (OriginHandlingUnit != null)
                parts.Add(OriginHandlingUnit.HandlingUnitIdentifier);

            return string.Join(" - ", parts);
        }
    }

    public void RefreshUomOptions() {
        // The finally block raises the notifications even on the early return for a missing
        // product, so bound lists empty out.
        try {
            UomOptions.Clear();
            if (Product is null)
                return;

            // The product's own unit comes first, with a factor of 1 to the base, and it is always
            // usable for both sales and purchase.
            UomOptions.Add(new UomOption() {
                Uom = Product.UOM, ToBaseFactor = 1, UomFactor = Product.UOM.Factor,
                IsDefaultSalesUom = Product.UOM?.Id == Product.DefaultSalesUOM?.Id,
                IsDefaultPurchaseUom = Product.UOM?.Id == Product.DefaultSalesUOM?.Id,
                UseInSales = true, UseInPurchase = true,AutoPack = false
            });
            foreach (var productUomModel in Product.ProductUoms)
            {
                // One option per extra product unit, with UomFactor taken from ToBaseFactor and
                // the sales, purchase and AutoPack flags copied from the product unit.
                UomOptions.Add(new UomOption() {
                    Uom = productUomModel.UOM, ToBaseFactor = productUomModel.ToBaseFactor,
                    UomFactor = productUomModel.ToBaseFactor,IsDefaultSalesUom = productUomModel.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    IsDefaultPurchaseUom = productUomModel.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    UseInSales = productUomModel.UseInSales, UseInPurchase = productUomModel.UseInPurchase,AutoPack = productUomModel.AutoPack
                });
            
            }
            // Matches by Id against freshly built options, so the selection becomes a new instance
            // and the ratio is recomputed. With no match, a previously non-null selection becomes
            // null, which clears UOM and stores 0/0.
            if (UOM != null) {
                SelectedUomOption = UomOptions.FirstOrDefault(u => u.Uom.Id == UOM.Id);
            }
        }
        finally {
            OnPropertyChanged(nameof(UomOptions));
            // The filtered lists below are computed on each read, so bindings need these notices
            // to fetch new copies.
            OnPropertyChanged(nameof(PurchaseUomOptions));
            OnPropertyChanged(nameof(SalesUomOptions));
        }
    }

    /// <summary>
    /// Each read builds a new list from the current options. A list obtained before a refresh does
    /// not update.
    /// </summary>
    public List<UomOption> PurchaseUomOptions => UomOptions.Where(u=>u.UseInPurchase).ToList();
    public List<UomOption> SalesUomOptions => UomOptions.Where(u=>u.UseInSales).ToList();
    /// <summary>
    /// True only when both codes match exactly. A missing product, product type or packaging
    /// material type gives false.
    /// </summary>
    public bool IsPallet=>  Product?.ProductType?.Code == "packingmaterial" &&  Product.PackagingMaterialType?.Code == "pallet";
    public bool CanBePacked=> !IsPallet;

    public bool HasProductPackaging => ProductPackaging != null;

    /// <summary>
    /// Maps the chosen option's ToBaseFactor onto a numerator/denominator pair. A factor of 12
    /// gives 12/1. A factor of 0.25 gives 1/4, since 1 / 0.25 = 4. A factor like 2.5 gives 25/10.
    /// A factor like 0.3 rounds 1 / 0.3 ≈ 3.33 to 1/3. A null option or a zero
    /// factor stores 0/0, so any division by the denominator must check for zero first.
    /// </summary>
    partial void OnSelectedUomOptionChanged(UomOption? oldValue, UomOption? newValue) {
        // Going through the UOM setter also updates UOMId, UOMName and UOMAbbreviation, and raises
        // a change notice for OriginName.
        UOM= newValue?.Uom;
        var toBase= newValue?.ToBaseFactor ?? 0;
        if (toBase == 0) {
            UOMToMainNumerator= 0;
            UOMToMainDenominator= 0;
        }
        else if (toBase < 1) {
            UOMToMainNumerator=1;
            // Math.Round with no mode rounds midpoints to even, so an exact quotient of 2.5 (a
            // factor of 0.4) becomes 2, giving 1/2.
            UOMToMainDenominator = (long)Math.Round(1 / toBase, 0);
        }
        else {
            (UOMToMainNumerator, UOMToMainDenominator) = UOMConverter.ToWholeRatio(toBase);
        
        }
    }
}
