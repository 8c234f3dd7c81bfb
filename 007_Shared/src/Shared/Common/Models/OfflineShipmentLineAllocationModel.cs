/*
 * Wraps an OfflineShipmentLineAllocation entity as an observable model: each property reads from
 * the wrapped entity and writes back to it through SetProperty, which raises change notifications.
 * Setting Product wraps it in a ProductModel, stores its id and rebuilds the unit-of-measure
 * options from the product's base UOM and its ProductUoms. Choosing an option sets UOM, which
 * copies its id, name and abbreviation onto the entity, and turns the option's ToBaseFactor into a
 * whole numerator and denominator. The constructor requires the entity to arrive with Product and
 * UOM loaded whenever their ids are set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Shared.Common.Util;

namespace Shared.Common.Models
{
    public partial class OfflineShipmentLineAllocationModel : BaseEntityModel<OfflineShipmentLineAllocation>
    {
        /// <summary>
        /// Starts from an empty entity, so no product is wrapped and UomOptions stays empty.
        /// </summary>
        public OfflineShipmentLineAllocationModel() : this(new OfflineShipmentLineAllocation())
        {
        }
        /// <summary>
        /// Initialised before either constructor body runs, so the Product setter called from the
        /// constructor can already fill it.
        /// </summary>
        public ObservableCollection<UomOption> UomOptions { get; } = [];

        public OfflineShipmentLineAllocationModel(OfflineShipmentLineAllocation offlineShipmentLineAllocation) : base(offlineShipmentLineAllocation)
        {
            if (offlineShipmentLineAllocation.Product != null)
            {
                // Going through the Product setter rather than the field fills UomOptions and,
                // when the stored UOM matches an option, selects it; that selection rewrites
                // UOMId, UOMName, UOMAbbreviation and the UOM-to-main ratio from the option.
                Product = new ProductModel(offlineShipmentLineAllocation.Product);
            }

            if (UOM != null)
            {
                SelectedUomOption = UomOptions
                    .FirstOrDefault(u =>
                        u.Uom.Id == UOM.Id
                    );
            }
            ValidateRelations();
        }

        /// <summary>
        /// Throws when an id is set but its navigation object was not loaded with the entity; the
        /// message is only the relation's name. A null id passes whatever the navigation holds, and
        /// the check runs after the product has already been wrapped.
        /// </summary>
        private void ValidateRelations()
        {
            if (_entity.ProductId.HasValue && _entity.Product == null)
            {
                throw new Exception("Product");
            }

            if (_entity.UOMId.HasValue && _entity.UOM == null)
            {
                throw new Exception("UOM");
            }
        }

        public Guid? OfflineShipmentLineId
        {
            get => _entity.OfflineShipmentLineId;
            private set => SetProperty(
                _entity.OfflineShipmentLineId,
                value,
                _entity,
                (u, n) => u.OfflineShipmentLineId = n
            );
        }
        public Guid? ProductId
        {
            get => _entity.ProductId;
            // Private; the Product setter keeps it in step with the wrapped product, including
            // null when the product is cleared.
            private set => SetProperty(
                _entity.ProductId,
                value,
                _entity,
                (u, n) => u.ProductId = n
            );
        }
        public Guid? ProductPackagingId
        {
            get => _entity.ProductPackagingId;
            private set => SetProperty(
                _entity.ProductPackagingId,
                value,
                _entity,
                (u, n) => u.ProductPackagingId = n
            );
        }
        public decimal Quantity
        {
            get => _entity.Quantity;
            set => SetProperty(
                _entity.Quantity,
                value,
                _entity,
                (u, n) => u.Quantity = n
            );
        }
        public DateTime? BestBeforeDate
        {
            get => _entity.BestBeforeDate;
            set => SetProperty(
                _entity.BestBeforeDate,
                value,
                _entity,
                (u, n) => u.BestBeforeDate = n
            );
        }
        public string? LotCode
        {
            get => _entity.LotCode;
            set => SetProperty(
                _entity.LotCode,
                value,
                _entity,
                (u, n) => u.LotCode = n
            );
        }
        public string? HandlingUnitIdentifier
        {
            get => _entity.HandlingUnitIdentifier;
            set => SetProperty(
                _entity.HandlingUnitIdentifier,
                value,
                _entity,
                (u, n) => u.HandlingUnitIdentifier = n
            );
        }
        public Guid? UOMId
        {
            get => _entity.UOMId;
            // Private; the UOM setter keeps it in step, setting null when UOM is cleared.
            private set => SetProperty(
                _entity.UOMId,
                value,
                _entity,
                (u, n) => u.UOMId = n
            );
        }
        public string UOMName
        {
            get => _entity.UOMName;
            set => SetProperty(
                _entity.UOMName,
                value,
                _entity,
                (u, n) => u.UOMName = n
            );
        }
        public string UOMAbbreviation
        {
            get => _entity.UOMAbbreviation;
            set => SetProperty(
                _entity.UOMAbbreviation,
                value,
                _entity,
                (u, n) => u.UOMAbbreviation = n
            );
        }
        public Guid? MainUOMId
        {
            get => _entity.MainUOMId;
            private set => SetProperty(
                _entity.MainUOMId,
                value,
                _entity,
                (u, n) => u.MainUOMId = n
            );
        }
        public decimal MainUOMQuantity
        {
            get => _entity.MainUOMQuantity;
            // Set on its own; nothing in this class recomputes it from Quantity or the ratio
            // below.
            set => SetProperty(
                _entity.MainUOMQuantity,
                value,
                _entity,
                (u, n) => u.MainUOMQuantity = n
            );
        }
        /// <summary>
        /// Together with UOMToMainDenominator, written by OnSelectedUomOptionChanged from the
        /// selected option's ToBaseFactor; 0/0 means no option is selected or its factor is zero.
        /// </summary>
        public long UOMToMainNumerator
        {
            get => _entity.UOMToMainNumerator;
            set => SetProperty(
                _entity.UOMToMainNumerator,
                value,
                _entity,
                (u, n) => u.UOMToMainNumerator = n
            );
        }
        public long UOMToMainDenominator
        {
            get => _entity.UOMToMainDenominator;
            set => SetProperty(
                _entity.UOMToMainDenominator,
                value,
                _entity,
                (u, n) => u.UOMToMainDenominator = n
            );
        }
        /// <summary>
        /// Cached wrapper returned by the Product getter; the entity itself holds only the raw
        /// Product.
        /// </summary>
        ProductModel? product;
        public ProductModel? Product
        {
            get => product;
            set
            {
                SetProperty(
                    _entity.Product,
                    value?.GetEntity(),
                    _entity,
                    (u, n) => u.Product = n
                );
                // Assigned before RefreshUomOptions because that method reads the Product getter,
                // which returns this field.
                product = value;
                ProductId = value?.Id;
                RefreshUomOptions();
            }
        }
        public ProductPackaging? ProductPackaging
        {
            get => _entity.ProductPackaging;
            set
            {
                SetProperty(
                    _entity.ProductPackaging,
                    value,
                    _entity,
                    (u, n) => u.ProductPackaging = n
                );
                ProductPackagingId = value?.Id;
            }
        }
        public UOM? UOM
        {
            get => _entity.UOM;
            set
            {
                SetProperty(
                    _entity.UOM,
                    value,
                    _entity,
                    (u, n) => u.UOM = n
                );
                // Copies the name and abbreviation onto the entity as well, using empty strings
                // when the UOM is cleared.
                UOMId = value?.Id;
                UOMName = value?.Name ?? string.Empty;
                UOMAbbreviation = value?.Abbreviation ?? string.Empty;
            }
        }
        public UOM? MainUOM
        {
            get => _entity.MainUOM;
            set
            {
                SetProperty(
                    _entity.MainUOM,
                    value,
                    _entity,
                    (u, n) => u.MainUOM = n
                );
                MainUOMId = value?.Id;
            }
        }
        /// <summary>
        /// Rebuilds UomOptions from the current Product: its base UOM first with a factor of 1,
        /// then one option per ProductUom using that entry's ToBaseFactor. With no product the list
        /// is left empty and SelectedUomOption keeps its value.
        /// </summary>
        public void RefreshUomOptions()
        {
            try
            {
                UomOptions.Clear();

                if (Product == null)
                {
                    return;
                }

                UomOptions.Add(new UomOption
                {
                    Uom = Product.UOM,
                    ToBaseFactor = 1,
                    UomFactor = Product.UOM.Factor,
                    IsDefaultSalesUom = Product.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    IsDefaultPurchaseUom = Product.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    UseInSales = true,
                    UseInPurchase = true,
                    AutoPack = false
                });

                foreach (var productUom in Product.ProductUoms)
                {
                    UomOptions.Add(new UomOption
                    {
                        Uom = productUom.UOM,
                        ToBaseFactor = productUom.ToBaseFactor,
                        UomFactor = productUom.ToBaseFactor,
                        IsDefaultSalesUom = productUom.UOM?.Id == Product.DefaultSalesUOM?.Id,
                        IsDefaultPurchaseUom = productUom.UOM?.Id == Product.DefaultSalesUOM?.Id,
                        UseInSales = productUom.UseInSales,
                        UseInPurchase = productUom.UseInPurchase,
                        AutoPack = productUom.AutoPack
                    });
                }

                // If the current UOM is not among the rebuilt options the selection becomes null;
                // when an option was selected before, that clears UOM and sets the ratio to 0/0.
                if (UOM != null)
                {
                    SelectedUomOption = UomOptions
                        .FirstOrDefault(u =>
                            u.Uom.Id == UOM.Id
                        );
                }
            }
            finally
            {
                // In finally so listeners hear of the rebuilt or cleared list even on the early
                // return or an exception.
                OnPropertyChanged(nameof(UomOptions));
                OnPropertyChanged(nameof(PurchaseUomOptions));
                OnPropertyChanged(nameof(SalesUomOptions));
            }
        }
        /// <summary>
        /// Each read builds a new filtered list from UomOptions, so bindings refresh only on the
        /// notifications that RefreshUomOptions raises for these names.
        /// </summary>
        public List<UomOption> PurchaseUomOptions => [.. UomOptions.Where(u => u.UseInPurchase)];
        public List<UomOption> SalesUomOptions => [.. UomOptions.Where(u => u.UseInSales)];
        /// <summary>
        /// True only for a packing-material product whose packaging material type code is pallet; a
        /// missing product or type gives false.
        /// </summary>
        public bool IsPallet
        {
            get
            {
                bool isPackingMaterial = Product?.ProductType?.Code == "packingmaterial";
                if (!isPackingMaterial) return false;

                return Product?.PackagingMaterialType?.Code == "pallet";
            }
        }
        public bool CanBePacked => !IsPallet;
        
        [ObservableProperty]
        public UomOption? selectedUomOption;
        /// <summary>
        /// Runs after the generated setter stores a different option; clearing the selection also
        /// clears UOM, its id, name and abbreviation.
        /// </summary>
        partial void OnSelectedUomOptionChanged(UomOption? oldValue,UomOption? newValue)
        {
            UOM = newValue?.Uom;
            var factor = newValue?.ToBaseFactor ?? 0;
            if (factor == 0)
            {
                // No option gives a factor of 0, the same as an option whose factor is 0; both
                // store 0/0.
                UOMToMainNumerator = 0;
                UOMToMainDenominator = 0;
            }
            else if (factor < 1)
            {
                UOMToMainNumerator = 1;
                // Factors below one become 1 over the rounded reciprocal: 0.25 gives 1/4 and 0.3
                // gives 1/3. decimal.Round rounds midpoints to even, so 0.4 gives 1/2 because 2.5
                // rounds to 2.
                UOMToMainDenominator = (long)decimal.Round(1 / factor, 0);
            }
            else
            {
                // A factor of one or more keeps its decimal places. For example, 12 gives 12/1
                // and 2.5 gives 25/10.
                (UOMToMainNumerator, UOMToMainDenominator) = UOMConverter.ToWholeRatio(factor);
            }
            
        }
    }
}
