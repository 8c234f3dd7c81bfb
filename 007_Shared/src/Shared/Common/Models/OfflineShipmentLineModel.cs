/*
 * Wraps an OfflineShipmentLine entity for binding: most properties read the entity and write back
 * through SetProperty, so an edit both changes the entity and raises change notifications. Setting
 * Product rebuilds UomOptions from the product's base unit and its extra conversions, then
 * reselects the option matching the current UOM. Choosing an option sets UOM and turns its base
 * factor into the UOMToMainNumerator/UOMToMainDenominator ratio. GetAllocatedQuantity uses that
 * ratio to sum the allocation models into this line's unit. Computed quantities refresh through
 * explicit notifications from the setters they depend on.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Common.Util;

namespace Shared.Common.Models
{
	public partial class OfflineShipmentLineModel : BaseEntityModel<OfflineShipmentLine>
	{
		/// <summary>
		/// Holds the wrapper handed to the Product setter, while the entity keeps the raw product
		/// entity.
		/// </summary>
		private ProductModel? product;

		public OfflineShipmentLineModel() : this(new OfflineShipmentLine()) { }

		public ObservableCollection<OfflineShipmentLineAllocationModel> OfflineShipmentLineAllocations { get; } = new();

		public ObservableCollection<UomOption> UomOptions { get; } = new ObservableCollection<UomOption>();

		public OfflineShipmentLineModel(OfflineShipmentLine offlineShipmentLine) : base(offlineShipmentLine)
		{
			// Product is set first so that UomOptions is filled before the UOM selection below
			// looks in it.
			if (offlineShipmentLine.Product != null)
				Product = new ProductModel(offlineShipmentLine.Product);

			// Attempt to set default selection to match the existing DB entity's UOM
			if (UOM != null)
			{
				// If the Product setter already selected this same option, the generated setter
				// sees no change and the callback does not run again; with no product the options
				// are empty and nothing is selected.
				this.SelectedUomOption = UomOptions.FirstOrDefault(u => u.Uom.Id == UOM.Id);
			}

			// wire up doc line allocation collection
			offlineShipmentLine.OfflineShipmentLineAllocations ??= new();


			// The entity list was made non-null just above so it can be handed over; the lambda
			// wraps each entity allocation in its model.
			SyncCollection(
				offlineShipmentLine.OfflineShipmentLineAllocations, OfflineShipmentLineAllocations, e => new OfflineShipmentLineAllocationModel(e));

		}

		private OfflineShipmentLine Entity => _entity;
		public Guid? Id => Entity.Id;


		public Guid? OfflineShipmentId
		{
			get => Entity.OfflineShipmentId;
			// Only called from the OfflineShipment setter, which keeps the id in step with the
			// navigation object.
			private set => SetProperty(Entity.OfflineShipmentId, value, Entity, (u, n) => u.OfflineShipmentId = n);
		}
		public int LineNumber
		{
			get => Entity.LineNumber;
			set => SetProperty(Entity.LineNumber, value, Entity, (u, n) => u.LineNumber = n);
		}


		public Guid? ProductId
		{
			get => Entity.ProductId;
			private set => SetProperty(Entity.ProductId, value, Entity, (u, n) => u.ProductId = n);
		}
		public string? Description
		{
			get => Entity.Description;
			private set => SetProperty(Entity.Description, value, Entity, (u, n) => u.Description = n);
		}
		public decimal OrderedQuantity
		{
			get => Entity.OrderedQuantity;
			set => SetProperty(Entity.OrderedQuantity, value, Entity, (u, n) => u.OrderedQuantity = n);
		}
		public decimal Quantity
		{
			get => Entity.Quantity;
			set
			{
				// CalculatedBaseQuantity is a computed property, so its change must be raised by
				// hand here.
				SetProperty(Entity.Quantity, value, Entity, (u, n) => u.Quantity = n);
				OnPropertyChanged(nameof(CalculatedBaseQuantity));
				OnPropertyChanged(nameof(CalculatedBaseQuantityDescription));
			}
		}
		public Guid? UOMId
		{
			get => Entity.UOMId;
			private set => SetProperty(Entity.UOMId, value, Entity, (u, n) => u.UOMId = n);
		}

		public Guid? MainUOMId
		{
			get => Entity.MainUOMId;
			private set => SetProperty(Entity.MainUOMId, value, Entity, (u, n) => u.MainUOMId = n);
		}

		public decimal MainUOMQuantity
		{
			get => _entity.MainUOMQuantity;
			set => SetProperty(_entity.MainUOMQuantity, value, _entity, (u, n) => u.MainUOMQuantity = n);
		}

		/// <summary>
		/// Normally written by OnSelectedUomOptionChanged; GetAllocatedQuantity applies this pair
		/// inverted, dividing by the numerator.
		/// </summary>
		public long UOMToMainNumerator
		{
			get => _entity.UOMToMainNumerator;
			set => SetProperty(_entity.UOMToMainNumerator, value, _entity, (u, n) => u.UOMToMainNumerator = n);
		}
		public long UOMToMainDenominator
		{
			get => _entity.UOMToMainDenominator;
			set => SetProperty(_entity.UOMToMainDenominator, value, _entity, (u, n) => u.UOMToMainDenominator = n);
		}



		public OfflineShipment OfflineShipment
		{
			get => Entity.OfflineShipment!;
			set
			{
				SetProperty(Entity.OfflineShipment, value, Entity, (u, n) => u.OfflineShipment = n);
				OfflineShipmentId = value?.Id;
			}
		}

		public ProductModel Product
		{
			// Returns the cached wrapper, which stays null when the entity had no product despite
			// the non-null type.
			get => product!;
			set
			{
				SetProperty(Entity.Product, value?.GetEntity(), Entity, (u, n) => u.Product = n);
				// Must be set before RefreshUomOptions, which reads Product through this field.
				product = value;
				ProductId = value?.Id;
				// Overwrites any stored description with the product name, or an empty string when
				// the product is cleared.
				Description = value?.Name ?? "";
				OnPropertyChanged(nameof(HasPackagings));
				OnPropertyChanged(nameof(CalculatedBaseQuantityDescription));
				OnPropertyChanged(nameof(Product));
				RefreshUomOptions();
				// If the current UOM is not among the new options, the selection becomes null, and
				// the callback then clears UOM and sets the ratio to 0/0.
				SelectedUomOption = UOM == null ? null! : UomOptions.FirstOrDefault(u => u.Uom?.Id == UOM.Id)!;
			}
		}

		public UOM UOM
		{
			get => Entity.UOM!;
			set
			{
				SetProperty(Entity.UOM, value, Entity, (u, n) => u.UOM = n);
				UOMId = value?.Id;
				OnPropertyChanged(nameof(CalculatedBaseQuantity));
				OnPropertyChanged(nameof(CalculatedBaseQuantityDescription));
			}
		}

		/// <summary>
		/// A null product or packaging list makes the comparison false.
		/// </summary>
		public bool HasPackagings => this.Product?.ProductPackagings?.Count > 0;

		/// <summary>
		/// With quantity 3 and a selected factor of 12 this gives 36; no selection gives 0.
		/// </summary>
		public decimal CalculatedBaseQuantity =>
			Quantity * (SelectedUomOption?.ToBaseFactor ?? 0.0M);

		/// <summary>
		/// Shows up to five decimals, so 2.5 prints as 2.5 and 36 as 36, followed by the product's
		/// base unit abbreviation; zero or negative gives an empty string.
		/// </summary>
		public string CalculatedBaseQuantityDescription =>
			CalculatedBaseQuantity > 0 ? CalculatedBaseQuantity.ToString("0.#####") + " " + (this.Product?.UOM?.Abbreviation ?? string.Empty) : string.Empty;

		private void RefreshUomOptions()
		{
			try
			{
				UomOptions.Clear();
				// The finally block still raises the notifications, so bound lists empty out when
				// the product is cleared.
				if (Product == null) return;

				// Base UOM (Factor 1)
				UomOptions.Add(new UomOption
				{
					Uom = Product.UOM,
					ToBaseFactor = 1.0M,
					UomFactor = Product.UOM.Factor,
					UseInSales = true,
					UseInPurchase = true,
					AutoPack = false,
					IsDefaultSalesUom = Product.UOM?.Id == Product.DefaultSalesUOM?.Id!,
					IsDefaultPurchaseUom = Product.UOM?.Id == Product.DefaultPurchaseUOM?.Id!
				});

				// Add additional conversions
				foreach (var puom in Product.ProductUoms)
				{
					UomOptions.Add(new UomOption
					{
						Uom = puom.UOM,
						ToBaseFactor = puom.ToBaseFactor,
						UomFactor = puom.ToBaseFactor,
						UseInSales = puom.UseInSales,
						UseInPurchase = puom.UseInPurchase,
						AutoPack = puom.AutoPack,
						IsDefaultSalesUom = puom.UOM?.Id == Product.DefaultSalesUOM?.Id!,
						IsDefaultPurchaseUom = puom.UOM?.Id == Product.DefaultPurchaseUOM?.Id!
					});
				}
			}
			finally
			{
				// The two filtered lists are built fresh on each read, so raising their names
				// makes bindings fetch new copies.
				OnPropertyChanged(nameof(UomOptions));
				OnPropertyChanged(nameof(PurchaseUomOptions));
				OnPropertyChanged(nameof(SalesUomOptions));
			}
		}

		/// <summary>
		/// A new list filtered from UomOptions is built on each access.
		/// </summary>
		public List<UomOption> PurchaseUomOptions => UomOptions.Where(u => u.UseInPurchase).ToList();
		public List<UomOption> SalesUomOptions => UomOptions.Where(u => u.UseInSales).ToList();

		public decimal GetAllocatedQuantity()
		{
			// Each allocation is converted to base units through its own ratio, then into this
			// line's unit through the inverse of this line's ratio. With an allocation of 3 at
			// 10/1 and a line at 1/2: 3 × 10 / 1 = 30 base, × 2 / 1 = 60. An empty collection
			// gives 0, and an allocation or line without a ratio (0/0) counts as 0.
			return OfflineShipmentLineAllocations.Sum(dla =>
                dla.UOMToMainDenominator == 0 || UOMToMainNumerator == 0 ? 0 : dla.Quantity * dla.UOMToMainNumerator / dla.UOMToMainDenominator * UOMToMainDenominator / UOMToMainNumerator);
        }

        public void RecalculateQuantity()
        {
			// Replaces any typed quantity with the allocation total and raises the
			// computed-quantity notifications through the setter.
			this.Quantity = GetAllocatedQuantity();
        }



        /// <summary>
        /// Kept only in the model and not copied to the entity.
        /// </summary>
        [ObservableProperty]
        private bool isSelected;

        [ObservableProperty]
		public UomOption selectedUomOption;

		/// <summary>
		/// Setting UOM here also raises the CalculatedBaseQuantity notifications, since the
		/// selection changes the factor.
		/// </summary>
		partial void OnSelectedUomOptionChanged(UomOption? oldValue, UomOption? newValue)
		{
			// Update the entity's UOM (for persistence/reload) to match the selection
			this.UOM = newValue?.Uom;

			decimal factor = newValue?.ToBaseFactor ?? 0.0M;

			// Factors of 1 or more keep their decimal places, so 2.5 is stored as 25/10. No selection
			// gives 0/0.
			if (factor == 0.0M)
			{
				// Should not happen for base UOMs unless factor is 0
				UOMToMainNumerator = 0;
				UOMToMainDenominator = 0;
			}
			else if (factor < 1.0M)
			{
				// Inverse relationship (e.g. 0.5). Represent as 1/2.
				// Base = 0.5 * UOM  => UOM = 2 * Base
				// Numerator = 1, Denominator = 2 (inverse of 0.5)
				UOMToMainNumerator = 1;
				// 0.5 gives 1/2, but 0.3 gives 1/3 after rounding, and Math.Round's default sends
				// midpoints to even, so 0.4 (1 / 0.4 = 2.5) gives 1/2.
				UOMToMainDenominator = (long)Math.Round(1.0M / factor);
			}
			else
			{
				// Direct relationship (e.g. 1, 10, 50)
				// Base = Factor * UOM
				// Numerator = Factor scaled to a whole number, Denominator = the scale
				(UOMToMainNumerator, UOMToMainDenominator) = UOMConverter.ToWholeRatio(factor);
			}
		}

		/// <summary>
		/// Like isSelected, this value lives only in the model and is not written to the entity.
		/// </summary>
		[ObservableProperty]
		private decimal fulfilledQuantity;
	}
}
