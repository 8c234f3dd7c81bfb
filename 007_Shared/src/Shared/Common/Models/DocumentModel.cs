/*
 * Wraps one Document entity so that every property reads from and writes to that entity rather
 * than to copies. The constructor hands the entity's line list and DocumentLines to
 * SyncCollection, then clears IsChanged, so a freshly loaded document starts unedited. Customer
 * and the delivery address are exposed as lazily built models cached beside the entity. Every
 * other reference is the entity's own object. IsLocked lives only on the model.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// A document with its lines as models. Setting a reference also sets its foreign key; each line's
/// property changes are re-raised through DocumentLinePropertyChanged with the line as sender.
/// </summary>
public partial class DocumentModel : BaseEntityModel<Document>
{
    /// <summary>
    /// Get-only and created once, so bindings keep the same collection instance for the life of the
    /// model.
    /// </summary>
    public ObservableCollection<DocumentLineModel> DocumentLines { get; } = new();

    public event PropertyChangedEventHandler? DocumentLinePropertyChanged;

    /// <summary>
    /// The toolkit generates IsLocked from this field. It is stored only in the model and is never
    /// written to the Document entity.
    /// </summary>
    [ObservableProperty]
    private bool isLocked;

    /// <summary>
    /// A new empty Document backs the parameterless model, so it starts with no lines.
    /// </summary>
    public DocumentModel() : this(new Document())
    {
    }

    public DocumentModel(Document document) : base(document)
    {
        // A null line list is replaced on the entity itself, so the sync below always has a list
        // and the entity keeps it.
        document.DocumentLines ??= new List<DocumentLine>();
        // The lambda reads the event field when a line raises, so handlers attached after
        // construction still receive line changes.
        SyncCollection(document.DocumentLines, DocumentLines, (sender, args) => DocumentLinePropertyChanged?.Invoke(sender, args));
        // Cleared last because filling DocumentLines may mark the model changed; clearing it
        // earlier would leave a new model looking edited.
        IsChanged = false;
    }

    /// <summary>
    /// Id and Barcode have no setter here; only the entity can change them.
    /// </summary>
    public Guid? Id => _entity.Id;
    public string Barcode => _entity.Barcode;
    /// <summary>
    /// SetProperty(old, new, model, callback) compares the values with the default equality
    /// comparer. Only when they differ does it run the callback on the entity and raise
    /// PropertyChanged under the calling property's name.
    /// </summary>
    public string LicensePlate { get => _entity.LicensePlate; set => SetProperty(_entity.LicensePlate, value, _entity, (u, n) => u.LicensePlate = n); }
    public Guid? CarrierId { get => _entity.CarrierId; set => SetProperty(_entity.CarrierId, value, _entity, (u, n) => u.CarrierId = n); }
    /// <summary>
    /// The reference is set first and the id second, so Carrier's change is raised before
    /// CarrierId's, and null clears both. Setting CarrierId on its own does not touch Carrier.
    /// </summary>
    public Carrier? Carrier { get => _entity.Carrier; set { SetProperty(_entity.Carrier, value, _entity, (u, n) => u.Carrier = n); CarrierId = value?.Id; } }
    public DateTime Date { get => _entity.Date; set => SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n); }
    public DateTime? LayDate { get => _entity.LayDate; set => SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n); }
    public DateTime? ProductionDate { get => _entity.ProductionDate; set => SetProperty(_entity.ProductionDate, value, _entity, (u, n) => u.ProductionDate = n); }
    public string SupplierDocumentReference { get => _entity.SupplierDocumentReference; set => SetProperty(_entity.SupplierDocumentReference, value, _entity, (u, n) => u.SupplierDocumentReference = n); }
    public string CustomerDocumentReference { get => _entity.CustomerDocumentReference; set => SetProperty(_entity.CustomerDocumentReference, value, _entity, (u, n) => u.CustomerDocumentReference = n); }
    public decimal QuantityPlanned { get => _entity.QuantityPlanned; set => SetProperty(_entity.QuantityPlanned, value, _entity, (u, n) => u.QuantityPlanned = n); }
    public decimal QuantityProduced { get => _entity.QuantityProduced; set => SetProperty(_entity.QuantityProduced, value, _entity, (u, n) => u.QuantityProduced = n); }
    public Guid? DocumentTypeId { get => _entity.DocumentTypeId; set => SetProperty(_entity.DocumentTypeId, value, _entity, (u, n) => u.DocumentTypeId = n); }
    /// <summary>
    /// This is the same reference-then-id pattern as Carrier. It repeats for every reference below
    /// except Customer and DeliveryCustomerAddress.
    /// </summary>
    public DocumentType? DocumentType { get => _entity.DocumentType; set { SetProperty(_entity.DocumentType, value, _entity, (u, n) => u.DocumentType = n); DocumentTypeId = value?.Id; } }
    public Guid? SeriesId { get => _entity.SeriesId; set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n); }
    public Series? Series { get => _entity.Series; set { SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n); SeriesId = value?.Id; } }
    public Guid? DocumentStatusId { get => _entity.DocumentStatusId; set => SetProperty(_entity.DocumentStatusId, value, _entity, (u, n) => u.DocumentStatusId = n); }
    public DocumentStatus? DocumentStatus { get => _entity.DocumentStatus; set { SetProperty(_entity.DocumentStatus, value, _entity, (u, n) => u.DocumentStatus = n); DocumentStatusId = value?.Id; } }
    public Guid? SupplierId { get => _entity.SupplierId; set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n); }
    public Supplier? Supplier { get => _entity.Supplier; set { SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n); SupplierId = value?.Id; } }
    public Guid? CustomerId { get => _entity.CustomerId; set => SetProperty(_entity.CustomerId, value, _entity, (u, n) => u.CustomerId = n); }
    /// <summary>
    /// Cache of the Customer wrapper; it is replaced only through the setter, so later edits to the
    /// entity's Customer made elsewhere are not picked up.
    /// </summary>
    private CustomerModel? _customer;
    /// <summary>
    /// The customer as a model, so screens can pick the delivery address among its addresses.
    /// </summary>
    public CustomerModel? Customer
    {
        // When the entity has no customer, ??= stores null, so the next read checks the entity
        // again instead of caching the absence.
        get => _customer ??= _entity.Customer == null ? null : new CustomerModel(_entity.Customer);
        // The cache is set before SetProperty, so handlers of the raised change already read the
        // new model. If the new model wraps the entity already held, nothing is raised, yet the
        // cache still switches.
        set { _customer = value; SetProperty(_entity.Customer, value?.GetEntity(), _entity, (u, n) => u.Customer = n); CustomerId = value?.Id; }
    }
    public Guid? DeliveryCustomerAddressId { get => _entity.DeliveryCustomerAddressId; set => SetProperty(_entity.DeliveryCustomerAddressId, value, _entity, (u, n) => u.DeliveryCustomerAddressId = n); }
    private CustomerAddressModel? _deliveryCustomerAddress;
    /// <summary>
    /// Read as the matching item of Customer.CustomerAddresses when there is one, so a selection
    /// bound to that list finds it.
    /// </summary>
    public CustomerAddressModel? DeliveryCustomerAddress
    {
        // No entity address gives null. Otherwise the Customer model's address with the same Id is
        // reused, and a fresh wrapper is built only when none matches. Reading this also builds
        // the Customer cache.
        get => _deliveryCustomerAddress ??= _entity.DeliveryCustomerAddress == null ? null
            : Customer?.CustomerAddresses.FirstOrDefault(a => a.Id == _entity.DeliveryCustomerAddress.Id) ?? new CustomerAddressModel(_entity.DeliveryCustomerAddress);
        // Mirrors the Customer setter: the cache is set first, then the wrapped entity through
        // GetEntity, then the id, and null clears all three.
        set { _deliveryCustomerAddress = value; SetProperty(_entity.DeliveryCustomerAddress, value?.GetEntity(), _entity, (u, n) => u.DeliveryCustomerAddress = n); DeliveryCustomerAddressId = value?.Id; }
    }
    public Guid? OriginLocationId { get => _entity.OriginLocationId; set => SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n); }
    public Location? OriginLocation { get => _entity.OriginLocation; set { SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n); OriginLocationId = value?.Id; } }
    public Guid? DestinationLocationId { get => _entity.DestinationLocationId; set => SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n); }
    public Location? DestinationLocation { get => _entity.DestinationLocation; set { SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n); DestinationLocationId = value?.Id; } }
    public Guid? ProductId { get => _entity.ProductId; set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }
    public Product? Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); ProductId = value?.Id; } }
    public Guid? BOMId { get => _entity.BOMId; set => SetProperty(_entity.BOMId, value, _entity, (u, n) => u.BOMId = n); }
    public BOM? BOM { get => _entity.BOM; set { SetProperty(_entity.BOM, value, _entity, (u, n) => u.BOM = n); BOMId = value?.Id; } }
    public Guid? ProductPackagingId { get => _entity.ProductPackagingId; set => SetProperty(_entity.ProductPackagingId, value, _entity, (u, n) => u.ProductPackagingId = n); }
    public ProductPackaging? ProductPackaging { get => _entity.ProductPackaging; set { SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n); ProductPackagingId = value?.Id; } }
    public DateTime? PromisedDeliveryDate { get => _entity.PromisedDeliveryDate; set => SetProperty(_entity.PromisedDeliveryDate, value, _entity, (u, n) => u.PromisedDeliveryDate = n); }
    public Guid? DriverId { get => _entity.DriverId; set => SetProperty(_entity.DriverId, value, _entity, (u, n) => u.DriverId = n); }
    public Driver? Driver { get => _entity.Driver; set { SetProperty(_entity.Driver, value, _entity, (u, n) => u.Driver = n); DriverId = value?.Id; } }
    public Guid? VehicleId { get => _entity.VehicleId; set => SetProperty(_entity.VehicleId, value, _entity, (u, n) => u.VehicleId = n); }
    public Vehicle? Vehicle { get => _entity.Vehicle; set { SetProperty(_entity.Vehicle, value, _entity, (u, n) => u.Vehicle = n); VehicleId = value?.Id; } }
}
