/*
 * Wraps a DocumentLine entity in an observable model whose properties read from and write straight
 * through to the entity via SetProperty, raising change notifications as they go. Setting a
 * navigation property (Document, OriginDocument, OriginDocumentLine, Product, ProductPackaging,
 * BOM, UOM) also sets its matching Id, and Product and UOM copy their text fields onto the line.
 * Assigning a product rebuilds UomOptions; choosing an option then sets UOM and the
 * UOMToMainNumerator/UOMToMainDenominator ratio, which GetAllocatedQuantity uses to convert
 * allocation quantities into this line's unit. Derived values are computed on each read, so the
 * setters of their inputs raise notifications for them by name.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Shared.Common.Entities;
using Shared.Common.Enums;
using System.CodeDom.Compiler;
using Shared.Common.Util;

namespace Shared.Common.Models
{
    public partial class DocumentLineModel : BaseEntityModel<DocumentLine, DocumentLineModel>, IFactory<DocumentLine, DocumentLineModel>
    {
        /// <summary>
        /// Holds the ProductModel wrapper returned by Product, while the entity keeps only the
        /// underlying Product entity; this field is filled only through the Product setter.
        /// </summary>
        private ProductModel? _product;

        /// <summary>
        /// Wraps a new, empty DocumentLine entity.
        /// </summary>
        public DocumentLineModel() : this(new())
        {
        }

        /// <summary>
        /// Mirrors the entity's allocation collection through SyncCollection in the constructor;
        /// GetAllocatedQuantity sums over it.
        /// </summary>
        public ObservableCollection<DocumentLineAllocationModel> DocumentLineAllocations { get; } = [];
        /// <summary>
        /// Rebuilt by RefreshUomOptions each time Product is assigned and left empty when there is
        /// no product.
        /// </summary>
        public ObservableCollection<UomOption> UomOptions { get; }  = [];

        /// <summary>
        /// Order matters: Product must be set before the UOM lookup, because its setter fills
        /// UomOptions; it also replaces the stored Description and ProductReference with the
        /// product's name and reference.
        /// </summary>
        public DocumentLineModel(DocumentLine documentLine) : base(documentLine)
        {
            if (documentLine.Product != null) Product = new ProductModel(documentLine.Product);
            // SelectedUomOption starts null, so a matching option triggers
            // OnSelectedUomOptionChanged, which recomputes UOMToMainNumerator and
            // UOMToMainDenominator from that option rather than keeping the loaded values.
            if(UOM != null) SelectedUomOption = UomOptions.FirstOrDefault(u => u.Uom.Id == UOM.Id);
            // Guarantees a non-null source collection before it is synced.
            documentLine.DocumentLineAllocations ??= [];
            base.SyncCollection(
                documentLine.DocumentLineAllocations,
                DocumentLineAllocations
            );
        }

        /// <summary>
        /// Factory used through IFactory to build a model around an existing entity.
        /// </summary>
        public static DocumentLineModel New(DocumentLine e) => new DocumentLineModel(e);

        public Guid? Id => _entity.Id;
        public Guid? DocumentId
        {
            get => _entity.DocumentId;
            // Id setters are private so that Ids change only through their navigation properties,
            // which keep the two in step.
            private set => SetProperty(
                    _entity.DocumentId,
                    value,
                    _entity,
                    (u,n) => u.DocumentId = n
                );
        }

        public DocumentLineType DocumentLineType
        {
            get => _entity.DocumentLineType;
            set
            {
                SetProperty(
                    _entity.DocumentLineType,
                    value,
                    _entity,
                    (u, n) => u.DocumentLineType = n
                );
                // IsEggInputComponent reads DocumentLineType, so it must be re-announced whenever
                // the type changes.
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(IsEggInputComponent));
            }
        }
        public int LineNumber
        {
            get => _entity.LineNumber;
            set => SetProperty(
                    _entity.LineNumber,
                    value,
                    _entity,
                    (u, n) => u.LineNumber = n
                );
        }
        public Guid? OriginDocumentId
        {
            get => _entity.OriginDocumentId;
            private set => SetProperty(
                    _entity.OriginDocumentId,
                    value,
                    _entity,
                    (u, n) => u.OriginDocumentId = n
                );
        }
        public int OriginDocumentLineNumber
        {
            get => _entity.OriginDocumentLineNumber;
            set => SetProperty(
                    _entity.OriginDocumentLineNumber,
                    value,
                    _entity,
                    (u, n) => u.OriginDocumentLineNumber = n
                );
        }
        public Guid? OriginDocumentLineId
        {
            get => _entity.OriginDocumentLineId;
            private set => SetProperty(
                    _entity.OriginDocumentLineId,
                    value,
                    _entity,
                    (u, n) => u.OriginDocumentLineId = n
                );
        }
        public Guid? ProductId
        {
            get => _entity.ProductId;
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
        public Guid? BOMId
        {
            get => _entity.BOMId;
            private set => SetProperty(
                    _entity.BOMId,
                    value,
                    _entity,
                    (u, n) => u.BOMId = n
                );
        }
        public string Description
        {
            get => _entity.Description;
            set => SetProperty(
                    _entity.Description,
                    value,
                    _entity,
                    (u, n) => u.Description = n
                );
        }
        public string ProductReference
        {
            get => _entity.ProductReference;
            set => SetProperty(
                    _entity.ProductReference,
                    value,
                    _entity,
                    (u, n) => u.ProductReference = n
                );
        }
        public decimal OrderedQuantity
        {
            get => _entity.OrderedQuantity;
            set
            {
                SetProperty(
                    _entity.OrderedQuantity,
                    value,
                    _entity,
                    (u, n) => u.OrderedQuantity = n
                );
                // QuantityStatus compares against OrderedQuantity, so its bindings need refreshing
                // here.
                OnPropertyChanged(nameof(QuantityStatus));
            }
        }

        public decimal Quantity
        {
            get => _entity.Quantity;
            set
            {
                SetProperty(
                    _entity.Quantity,
                    value,
                    _entity,
                    (u, n) => u.Quantity = n
                );
                // Quantity is an input to ContainedQuantity, CalculatedBaseQuantity and
                // QuantityStatus, which are computed on read and raise no notifications of their
                // own.
                OnPropertyChanged(nameof(ContainedQuantity));
                OnPropertyChanged(nameof(ContainedQuantityDescription));
                OnPropertyChanged(nameof(CalculatedBaseQuantity));
                OnPropertyChanged(nameof(CalculatedBaseQuantityDescription));
                OnPropertyChanged(nameof(QuantityStatus));
            }
        }
        public Guid? UOMId
        {
            get => _entity.UOMId;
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
            set => SetProperty(
                    _entity.MainUOMQuantity,
                    value,
                    _entity,
                    (u, n) => u.MainUOMQuantity = n
                );
        }
        /// <summary>
        /// Together with UOMToMainDenominator this is the ratio set by OnSelectedUomOptionChanged;
        /// zero means no usable ratio, and GetAllocatedQuantity then counts nothing.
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
        public string GTIN
        {
            get => _entity.GTIN;
            set => SetProperty(
                    _entity.GTIN,
                    value,
                    _entity,
                    (u, n) => u.GTIN = n
                );
        }

        public Document Document
        {
            get => _entity.Document;
            set
            {
                SetProperty(
                    _entity.Document,
                    value,
                    _entity,
                    (u, n) => u.Document = n
                );
                // A null document clears DocumentId as well.
                this.DocumentId = value?.Id;
            }
        }
        public Document OriginDocument
        {
            get => _entity.OriginDocument;
            set
            {
                SetProperty(
                    _entity.OriginDocument,
                    value,
                    _entity,
                    (u, n) => u.OriginDocument = n
                );
                this.OriginDocumentId = value?.Id;
            }
        }
        public DocumentLine? OriginDocumentLine
        {
            get => _entity.OriginDocumentLine;
            set
            {
                SetProperty(
                    _entity.OriginDocumentLine,
                    value,
                    _entity,
                    (u, n) => u.OriginDocumentLine = n
                );
                this.OriginDocumentLineId = value?.Id;
            }
        }
        public ProductModel? Product
        {
            get => _product;
            set
            {
                // Compares and stores the wrapped entity, while the model itself goes into
                // _product just below.
                SetProperty(
                    _entity.Product,
                    value?.GetEntity(),
                    _entity,
                    (u, n) => u.Product = n
                );
                // Must be assigned before RefreshUomOptions, which reads Product and therefore
                // _product.
                _product = value;
                this.ProductId = value?.Id;
                // Clearing the product blanks both Description and ProductReference to empty
                // strings.
                this.Description = value?.Name ?? "";
                this.ProductReference = value?.Reference ?? "";
                OnPropertyChanged(nameof(HasPackagings));
                OnPropertyChanged(nameof(ContainedQuantity));
                OnPropertyChanged(nameof(CalculatedBaseQuantityDescription));
                OnPropertyChanged(nameof(Product));

                RefreshUomOptions();
                // Re-selects the option for the current UOM after the rebuild; with no UOM, or no
                // matching option, the selection becomes null.
                SelectedUomOption = UOM == null ? null! : UomOptions.FirstOrDefault(u => u.Uom?.Id == UOM.Id)!;
            }
        }
        public ProductPackaging? ProductPackaging
        {
            get => _entity.ProductPackaging;
            set
            {
                SetProperty(_entity.ProductPackaging,
                            value,
                            _entity,
                            (u, n) => u.ProductPackaging = n);
                this.ProductPackagingId = value?.Id;
                OnPropertyChanged(nameof(ContainedQuantity));
                OnPropertyChanged(nameof(ContainedQuantityDescription));
            }
        }
        public BOM? BOM
        {
            get => _entity.BOM;
            set
            {
                SetProperty(
                    _entity.BOM,
                    value,
                    _entity,
                    (u, n) => u.BOM = n
                );
                this.BOMId = value?.Id;
            }
        }
        public UOM UOM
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
                // A null UOM clears UOMId and sets the cached name and abbreviation to empty
                // strings.
                this.UOMId = value?.Id;
                UOMName = value?.Name ?? string.Empty;
                UOMAbbreviation = value?.Abbreviation ?? string.Empty;
                OnPropertyChanged(nameof(CalculatedBaseQuantity));
                OnPropertyChanged(nameof(CalculatedBaseQuantityDescription));
            }
        }

        #region Calculated Props
        public bool HasPackagings
        {
            get
            {
                // The lifted comparison yields false when either the product or its packaging list
                // is null.
                return Product?.ProductPackagings?.Count > 0;
            }
        }
        public bool IsEggInputComponent
        {
            get
            {
                return DocumentLineType == DocumentLineType.EggInputComponent;
            }
        }
        public decimal ContainedQuantity
        {
            get
            {
                // Example: Quantity 3, packaging quantity 12 and a product UOM factor of 1000 give
                // 3 × 12 / 1000 = 0.036; with no packaging the result is 0, and with no factor the
                // divisor is 1.
                return ((Quantity * (ProductPackaging?.Quantity ?? 0)) / (Product?.UOM?.Factor ?? 1));
            }
        }
        public string ContainedQuantityDescription
        {
            get
            {
                var value = ContainedQuantity;
                // Zero and negative values show no text rather than a number.
                if (value <= 0) return string.Empty;
                // The 0.##### format keeps up to five decimals, so 0.036 prints as "0.036"
                // followed by the product's base unit abbreviation.
                return $"{ContainedQuantity:0.#####} {Product?.UOM?.Abbreviation ?? string.Empty}";
            }
        }
        public decimal CalculatedBaseQuantity
        {
            get
            {
                // Example: 5 units of an option with ToBaseFactor 6 give 30; with no selected
                // option the result is 0. The UOM setter, reached through
                // OnSelectedUomOptionChanged, re-announces this value when the option changes.
                return (Quantity * ((SelectedUomOption?.ToBaseFactor ?? 0)));
            }
        }
        public string CalculatedBaseQuantityDescription
        {
            get
            {
                var value = CalculatedBaseQuantity;
                if ((value <= 0)) return string.Empty;
                return $"{CalculatedBaseQuantity:0.#####} {Product?.UOM?.Abbreviation ?? string.Empty}";
            }
        }
        // ---------------------------------------------------------
        // INIT: popula as UoMs para o produto
        // ---------------------------------------------------------
        private void RefreshUomOptions()
        {
            // The finally block raises the list notifications even after the early return for a
            // null product.
            try
            {
                UomOptions.Clear();
                // When a product is present, the first option is always its own UOM, with
                // ToBaseFactor 1 and flags for both sales and purchase; Product.UOM is
                // dereferenced for its Factor.
                if (Product == null) return;
                // BASE
                UomOptions.Add(new UomOption
                {
                    Uom = Product.UOM,
                    ToBaseFactor = 1,
                    UomFactor = Product.UOM.Factor,
                    UseInSales = true,
                    UseInPurchase = true,
                    AutoPack = false,
                    IsDefaultSalesUom = Product.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    IsDefaultPurchaseUom = Product.UOM?.Id == Product.DefaultPurchaseUOM?.Id,
                });
                // Each ProductUom adds one option, using its ToBaseFactor for both factors. If the
                // base unit also appears here, the Product setter's FirstOrDefault picks the base
                // entry first.
                foreach (var pu in Product.ProductUoms)
                {
                    UomOptions.Add(new UomOption
                    {
                        Uom = pu.UOM,
                        ToBaseFactor = pu.ToBaseFactor,
                        UomFactor = pu.ToBaseFactor,
                        UseInSales = pu.UseInSales,
                        UseInPurchase = pu.UseInPurchase,
                        AutoPack = pu.AutoPack,
                        IsDefaultSalesUom = pu.UOM?.Id == Product.DefaultSalesUOM?.Id,
                        IsDefaultPurchaseUom = pu.UOM?.Id == Product.DefaultPurchaseUOM?.Id,
                    });
                }
            }
            finally
            {
                // PurchaseUomOptions and SalesUomOptions build new lists on each read, so they are
                // announced explicitly alongside UomOptions.
                OnPropertyChanged(nameof(UomOptions));
                OnPropertyChanged(nameof(PurchaseUomOptions));
                OnPropertyChanged(nameof(SalesUomOptions));
            }
        }
        /// <summary>
        /// The base option always appears in both filtered lists because it sets UseInSales and
        /// UseInPurchase to true.
        /// </summary>
        public List<UomOption> PurchaseUomOptions => UomOptions.Where(u => u.UseInPurchase).ToList();
        public List<UomOption> SalesUomOptions => UomOptions.Where(u => u.UseInSales).ToList();

        /// <summary>
        /// Converts each allocation to the main unit with its own ratio, then into this line's unit
        /// by inverting the line's ratio. Example: an allocation of 24 with ratio 1/1 on a line
        /// with ratio 12/1 gives 24 × 1 / 1 × 1 / 12 = 2. An allocation with a zero denominator, or
        /// a line with a zero numerator, contributes 0.
        /// </summary>
        public decimal GetAllocatedQuantity() => DocumentLineAllocations.Sum(dla => dla.UOMToMainDenominator == 0 || UOMToMainNumerator == 0 ? 0 : (dla.Quantity * dla.UOMToMainNumerator / dla.UOMToMainDenominator) * UOMToMainDenominator / UOMToMainNumerator);
        /// <summary>
        /// Assigning through the Quantity setter raises all the dependent notifications.
        /// </summary>
        public void RecalculateQuantity() => Quantity = GetAllocatedQuantity();

        public QuantityStatus QuantityStatus
        {
            get
            {
                // A non-positive order gives None whatever the quantity. Example: ordered 10 and
                // quantity 7 gives UnderOrdered; quantity 10 or 12 gives Complete.
                if (OrderedQuantity <= 0) return QuantityStatus.None;
                if (Quantity < OrderedQuantity) return QuantityStatus.UnderOrdered;
                return QuantityStatus.Complete; // Caso Quantity >= OrderedQuantity
            }
        }

        /// <summary>
        /// The toolkit generates an observable IsSelected property from this field; the value is
        /// kept only on the model, not on the entity.
        /// </summary>
        [ObservableProperty]
        private bool isSelected;
        #endregion
        /// <summary>
        /// The toolkit generates SelectedUomOption and calls OnSelectedUomOptionChanged only when
        /// the value actually changes; because the field is public, writing it directly skips that
        /// hook.
        /// </summary>
        [ObservableProperty]
        public UomOption selectedUomOption;
        /// <summary>
        /// Sets UOM first, so a null option clears UOM, UOMId and the cached names, then derives
        /// the ratio: a factor of 0 gives 0/0, a factor below 1 gives 1/n, and other factors use
        /// UOMConverter.ToWholeRatio.
        /// </summary>
        partial void OnSelectedUomOptionChanged(UomOption? oldValue, UomOption? newValue)
        {
            UOM = newValue?.Uom!;

            // Verificar o ToBaseFactor do UOM selecionado para atualizar os valores de UOMToMainNumerator e UOMToMainDenominator
            var toBaseFactor = newValue?.ToBaseFactor ?? 0;

            if (toBaseFactor == 0)
            {
                UOMToMainNumerator = 0;
                UOMToMainDenominator = 0;
            }
            else if (toBaseFactor < 1)
            {
                // Se o toBaseFactor for menor que 1, converte em fração
                UOMToMainNumerator = 1;
                // Decimal Math.Round uses banker's rounding by default. Example: 0.25 gives 1/4,
                // 0.3 gives 1/3 (3.33 rounded), and 0.4 gives 1/2 because 2.5 rounds to even.
                UOMToMainDenominator = (long)Math.Round((decimal)1 / toBaseFactor, 0);
            }
            else
            {
                // Se o toBaseFactor for maior ou igual a 1, usa como estava
                (UOMToMainNumerator, UOMToMainDenominator) = UOMConverter.ToWholeRatio(toBaseFactor);
            }
        }

        /// <summary>
        /// The toolkit generates an observable FulfilledQuantity property; unlike most values here,
        /// it lives only on the model and is not written to the entity.
        /// </summary>
        [ObservableProperty]
        private decimal fulfilledQuantity;
    }

}
