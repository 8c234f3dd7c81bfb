/*
 * Wraps an OfflineShipment entity as an observable model for UI binding. Scalar properties read
 * from the entity and write back to it through SetProperty, which raises change notifications. The
 * customer, delivery address, origin location and carrier setters also keep the matching id
 * properties in step. The constructor wraps the entity's customer and delivery address in their
 * own models and mirrors its lines into an observable collection, forwarding line changes through
 * DocumentLinePropertyChanged. It then clears IsChanged so a freshly loaded shipment does not
 * count as edited.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Shared.Common.Models;

public partial class OfflineShipmentModel : BaseEntityModel<OfflineShipment>
{
	/// <summary>
	/// Cached wrapper models: the entity stores only the raw customer and address, so the getters
	/// return these instead of building a new wrapper on each read.
	/// </summary>
	private CustomerModel? _customer;
	private CustomerAddressModel? _deliveryCustomerAddress;

	/// <summary>
	/// Selection and lock flags are UI state held only on this model and are never written to the
	/// entity.
	/// </summary>
	[ObservableProperty]
	private bool isSelected;

	[ObservableProperty]
	public bool isLocked;

	public ObservableCollection<OfflineShipmentLineModel> OfflineShipmentLines { get; } = new();

	public event PropertyChangedEventHandler? DocumentLinePropertyChanged;

	public OfflineShipmentModel() : this(new OfflineShipment())
	{
	}

	public OfflineShipmentModel(OfflineShipment offlineShipment) : base(offlineShipment)
	{
		// The customer goes through the Customer setter, which also writes CustomerId. The
		// delivery address is assigned to the field directly, so nothing is written back to the
		// entity for it.
		if (offlineShipment.Customer != null)
			Customer = new CustomerModel(offlineShipment.Customer);

		if (offlineShipment.DeliveryCustomerAddress != null)
			_deliveryCustomerAddress = new CustomerAddressModel(offlineShipment.DeliveryCustomerAddress);

		// SyncCollection needs a non-null source, so a shipment with no lines gets an empty list.
		offlineShipment.OfflineShipmentLines ??= new List<OfflineShipmentLine>();
		SyncCollection(
			offlineShipment.OfflineShipmentLines,
			OfflineShipmentLines,
			e => new OfflineShipmentLineModel(e),
			(sender, args) => DocumentLinePropertyChanged?.Invoke(sender, args));

		// Reset after the Customer setter above, whose SetProperty calls may already have marked
		// the model as changed.
		IsChanged = false;
	}

	public Guid? Id => _entity.Id;
	public int Number { get => _entity.Number; set => SetProperty(_entity.Number, value, _entity, (u, n) => u.Number = n); }
	public string? Barcode => _entity.Barcode;
	public OfflineShipmentStatusCode OfflineShipmentStatusCode {
		get => _entity.OfflineShipmentStatusCode;
		// Status and the id properties have private setters, so outside code changes the ids only
		// through the navigation setters below.
		private set => SetProperty(_entity.OfflineShipmentStatusCode, value, _entity, (u, n) => u.OfflineShipmentStatusCode = n);
	}
	public DateTime Date { get => _entity.Date; set => SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n); }
	public Guid? OriginLocationId {
		get => _entity.OriginLocationId;
		private set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n);
	}
	public Guid? CustomerId {
		get => _entity.CustomerId;
		private set => SetProperty(_entity.CustomerId, value, _entity, (u, n) => u.CustomerId = n);
	}
	public Guid? DeliveryCustomerAddressId {
		get => _entity.DeliveryCustomerAddressId;
		private set => SetProperty(_entity.DeliveryCustomerAddressId, value, _entity, (u, n) => u.DeliveryCustomerAddressId = n);
	}
	public string? CustomerDocumentReference { get => _entity.CustomerDocumentReference; set => SetProperty(_entity.CustomerDocumentReference, value, _entity, (u, n) => u.CustomerDocumentReference = n); }
	public Guid? DestinationLocationId {
		get => _entity.DestinationLocationId;
		private set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n);
	}
	public Guid? CarrierId {
		get => _entity.CarrierId;
		private set => SetProperty(_entity.CarrierId, value, _entity, (u, n) => u.CarrierId = n);
	}
	public string? LicensePlate { get => _entity.LicensePlate; set => SetProperty(_entity.LicensePlate, value, _entity, (u, n) => u.LicensePlate = n); }
	public DateTime? ShipmentDate { get => _entity.ShipmentDate; set => SetProperty(_entity.ShipmentDate, value, _entity, (u, n) => u.ShipmentDate = n); }

	public OfflineShipmentStatus? OfflineShipmentStatus => _entity.OfflineShipmentStatus;

	public CustomerModel? Customer {
		get => _customer;
		set {
			// The wrapper is cached first, and then the wrapped entity is written into the
			// shipment entity.
			_customer = value;
			SetProperty(_entity.Customer, value?.GetEntity(), _entity, (u, n) => u.Customer = n);
			// The branch below only copies value?.Id. For example, assigning null gives a null
			// CustomerId, which clears the foreign key along with the navigation.
			Guid? num = value?.Id;
			Guid? customerId;
			if (!num.HasValue)
			{
				Guid? guid = null;
				customerId = guid;
			}
			else
				customerId = num;
			CustomerId = customerId;
		}
	}

	public CustomerAddressModel? DeliveryCustomerAddress {
		get => _deliveryCustomerAddress;
		set {
			// Works like Customer: the address id follows the assigned model, and null clears it.
			_deliveryCustomerAddress = value;
            SetProperty(_entity.DeliveryCustomerAddress, value?.GetEntity(), _entity, (u, n) => u.DeliveryCustomerAddress = n);
            Guid? num = value?.Id;
			Guid? deliveryCustomerAddressId;
			if (!num.HasValue)
			{
				Guid? guid = null;
				deliveryCustomerAddressId = guid;
			}
			else
				deliveryCustomerAddressId = num;
			DeliveryCustomerAddressId = deliveryCustomerAddressId;
		}
	}

	/// <summary>
	/// Origin location and carrier are entity types with no wrapper model, so the getter returns
	/// the entity's own reference and the setter only keeps OriginLocationId in step.
	/// </summary>
	public Location? OriginLocation {
		get => _entity.OriginLocation;
		set {
            SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n);
            Guid? num = value?.Id;
			Guid? originLocationId;
			if (!num.HasValue)
			{
				Guid? guid = null;
				originLocationId = guid;
			}
			else
				originLocationId = num;
			OriginLocationId = originLocationId;
		}
	}

	public Carrier? Carrier {
		get => _entity.Carrier;
		set {
            SetProperty(_entity.Carrier, value, _entity, (u, n) => u.Carrier = n);
            Guid? num = value?.Id;
			Guid? carrierId;
			if (!num.HasValue)
			{
				Guid? guid = null;
				carrierId = guid;
			}
			else
				carrierId = num;
			// A null carrier leaves CarrierId null.
			CarrierId = carrierId;
		}
	}
}
