/*
 * Wraps a packaging material allocation entity so that moves of a product quantity between origin
 * and destination locations and handling units can be bound and edited with change notifications.
 * Construction checks that each set foreign key for product, lot and unit of measure has its
 * related object loaded, and fails otherwise. Navigation setters write the entity and then copy
 * the related object's Id into the matching key, whose setter is private, so keys change only
 * through their navigation properties. OriginName builds a display label from the origin location,
 * lot and origin handling unit.
 */
#region

using Data.Entities.Enums;
using Shared.Common.Entities;

#endregion

namespace Shared.Common.Models;

public class PackagingMaterialAllocationModel : BaseEntityModel<PackagingMaterialAllocation, PackagingMaterialAllocationModel>, IFactory<PackagingMaterialAllocation, PackagingMaterialAllocationModel>
{
	public PackagingMaterialAllocationModel() : this(new PackagingMaterialAllocation())
	{
	}
	public PackagingMaterialAllocationModel(PackagingMaterialAllocation packagingMaterialAllocation) : base(packagingMaterialAllocation)
	{
		// Runs after the base constructor has taken the entity, so the checks below read the
		// wrapped instance.
		ValidateRelations();
	}

	/// <summary>
	/// Throws a plain Exception whose message is the missing navigation's name. For example, a
	/// LotId with no loaded Lot throws with message "Lot". A key that is null is never checked, and
	/// origin and destination relations are not checked here.
	/// </summary>
	private void ValidateRelations()
	{
		if (_entity.ProductId.HasValue && _entity.Product == null)
			throw new Exception(nameof(Product));

		if (_entity.LotId.HasValue && _entity.Lot == null)
			throw new Exception(nameof(Lot));

		if (_entity.UOMId.HasValue && _entity.UOM == null)
			throw new Exception(nameof(UOM));
	}

	public static PackagingMaterialAllocationModel New(PackagingMaterialAllocation e) => new(e);

	/// <summary>
	/// Returns the wrapped entity itself, so changes made through it raise no property
	/// notifications on this model.
	/// </summary>
	public PackagingMaterialAllocation GetPackagingMaterialAllocation() => _entity;

	public Guid? ProductId {get => this._entity.ProductId; private set => SetProperty(this._entity.ProductId, value, _entity, (u, n) => u.ProductId = n);}
	public decimal Quantity {get => this._entity.Quantity; set => SetProperty(this._entity.Quantity, value, _entity, (u, n) => u.Quantity = n);}
	public Guid? LotId {get => this._entity.LotId; private set => SetProperty(this._entity.LotId, value, _entity, (u, n) => u.LotId = n);}
	public Guid? OriginHandlingUnitId {get => this._entity.OriginHandlingUnitId; private set => SetProperty(this._entity.OriginHandlingUnitId, value, _entity, (u, n) => u.OriginHandlingUnitId = n);}
	public Guid? DestinationHandlingUnitId {get => this._entity.DestinationHandlingUnitId; private set => SetProperty(this._entity.DestinationHandlingUnitId, value, _entity, (u, n) => u.DestinationHandlingUnitId = n);}
	public Guid? UOMId {get => this._entity.UOMId; private set => SetProperty(this._entity.UOMId, value, _entity, (u, n) => u.UOMId = n);}
	public Guid? OriginLocationId {get => this._entity.OriginLocationId; private set => SetProperty(this._entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n);}
	public Guid? DestinationLocationId {get => this._entity.DestinationLocationId; private set => SetProperty(this._entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n);}
	public StockMovementType? StockMovementType { get => this._entity.StockMovementType; set => SetProperty(this._entity.StockMovementType, value, _entity, (u, n) => u.StockMovementType = n); }
	/// <summary>
	/// Assigning null also clears ProductId through value?.Id.
	/// </summary>
	public Product? Product { get => this._entity.Product; set { SetProperty(this._entity.Product, value, _entity, (u, n) => u.Product = n); this.ProductId = value?.Id; } }
	/// <summary>
	/// Also raises a change for OriginName, which is computed and has no setter of its own.
	/// </summary>
	public Location? OriginLocation { get => this._entity.OriginLocation; set { SetProperty(this._entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n); this.OriginLocationId = value?.Id; OnPropertyChanged(nameof(OriginName)); } }
	public Location? DestinationLocation { get => this._entity.DestinationLocation; set { SetProperty(this._entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n); this.DestinationLocationId = value?.Id; } }
	public Lot? Lot { get => this._entity.Lot; set { SetProperty(this._entity.Lot, value, _entity, (u, n) => u.Lot = n); this.LotId = value?.Id; } }
	public HandlingUnit? DestinationHandlingUnit { get => this._entity.DestinationHandlingUnit; set { SetProperty(this._entity.DestinationHandlingUnit, value, _entity, (u, n) => u.DestinationHandlingUnit = n); this.DestinationHandlingUnitId = value?.Id; } }
	public HandlingUnit? OriginHandlingUnit { get => this._entity.OriginHandlingUnit; set { SetProperty(this._entity.OriginHandlingUnit, value, _entity, (u, n) => u.OriginHandlingUnit = n); this.OriginHandlingUnitId = value?.Id; OnPropertyChanged(nameof(OriginName)); } }
	public UOM? UOM { get => this._entity.UOM; set { SetProperty(this._entity.UOM, value, _entity, (u, n) => u.UOM = n); this.UOMId = value?.Id; OnPropertyChanged(nameof(OriginName)); } }
	/// <summary>
	/// Parts are added only when present and joined with " - ". For example, origin location "A1"
	/// with lot "L5" and no handling unit gives "A1 - L5".
	/// </summary>
	public string OriginName
	{
		get
		{
			// Without an origin location the label is empty, even when a lot or handling unit is
			// set.
			if (OriginLocation == null) return string.Empty;
			var parts = new List<string> { OriginLocation.Name };
			if (Lot != null) parts.Add(Lot.Code);
			if (OriginHandlingUnit != null) parts.Add(OriginHandlingUnit.HandlingUnitIdentifier);
			return string.Join(" - ", parts);
		}
	}
}
