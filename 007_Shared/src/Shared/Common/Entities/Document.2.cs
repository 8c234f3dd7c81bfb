/*
 * Describes one business document as a row that holds three kinds of data: nullable Guid keys to
 * the records it refers to, copied text and totals kept on the row itself, and navigation
 * properties for the same records plus its child collections. Each key such as CustomerId pairs
 * with a navigation of the same stem such as Customer, so one relation can be read either by its
 * Guid or by the loaded object. The one-to-many collections of lines, allocations, packaging
 * allocations, status changes and production batches each point back here through their own
 * DocumentId. None of the members holds logic, so whatever fills or keeps these values in step
 * lives outside this class.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {

    public class Document : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? DocumentTypeId { get; set; }
        public Guid? CreatedByEmployeeId { get; set; }
        public Guid? UpdatedByEmployeeId { get; set; }
        public Guid? SeriesId { get; set; }
        /// <summary>
        /// Number is a plain int, unlike the nullable Guids around it, so an unset document carries
        /// 0 rather than null.
        /// </summary>
        public int Number { get; set; }
        public Guid? DocumentStatusId { get; set; }
        /// <summary>
        /// Date is not nullable, so a document built without one holds DateTime.MinValue; the other
        /// dates in this region are nullable and stay null until set.
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime? PlannedProductionDate { get; set; }
        /// <summary>
        /// Points at another Document row, which makes the relation self-referencing;
        /// RelatedDocument below is its navigation.
        /// </summary>
        public Guid? RelatedDocumentId { get; set; }
        public Guid? OriginLocationId { get; set; }
        public Guid? CustomerId { get; set; }
        public Guid? DeliveryCustomerAddressId { get; set; }
        public Guid? SupplierId { get; set; }
        public Guid? DestinationLocationId { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? BOMId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public Guid? EggGraderId { get; set; }
        public Guid? CarrierId { get; set; }
        public Guid? DriverId { get; set; }
        public Guid? VehicleId { get; set; }
        public Guid? ProductionBatchId { get; set; }
        public DateTime? LayDate { get; set; }
        public DateTime? ProductionDate { get; set; }
        public DateTime? DispatchDate { get; set; }
        public DateTime? EstimatedArrivalDate { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public DateTime? PromisedDeliveryDate { get; set; }
        public Guid? ProductionLotId { get; set; }
        #endregion
        #region Denormalized Properties
        /// <summary>
        /// The copied text fields start as string.Empty rather than null, so reading them never
        /// yields null unless a caller assigns one. Nothing in this class refreshes them when the
        /// referenced rows change.
        /// </summary>
        public string DocumentTypeCode { get; set; } = string.Empty;
        public string DocumentTypeDescription { get; set; } = string.Empty;
        public string CreatedByEmployeeName { get; set; } = string.Empty;
        public string UpdatedByEmployeeName { get; set; } = string.Empty;
        public string SeriesCode { get; set; } = string.Empty;
        public string Barcode { get; set; } = string.Empty;
        public string OriginLocationName { get; set; } = string.Empty;
        public string OriginLocationAddress { get; set; } = string.Empty;
        public string OriginLocationCity { get; set; } = string.Empty;
        public string OriginLocationPostalCode { get; set; } = string.Empty;
        public string OriginLocationCountryName { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;
        public string SupplierName { get; set; } = string.Empty;
        public string SupplierDocumentReference { get; set; } = string.Empty;
        public string CustomerDocumentReference { get; set; } = string.Empty;
        public string DestinationLocationName { get; set; } = string.Empty;
        public string DestinationLocationAddress { get; set; } = string.Empty;
        public string DestinationLocationCity { get; set; } = string.Empty;
        public string DestinationLocationPostalCode { get; set; } = string.Empty;
        public string DestinationLocationCountryName { get; set; } = string.Empty;
        public string CarrierName { get; set; } = string.Empty;
        public string CarrierGln { get; set; } = string.Empty;
        /// <summary>
        /// LicensePlate is held apart from VehicleLicensePlate, and this class sets neither one
        /// from the other.
        /// </summary>
        public string LicensePlate { get; set; } = string.Empty;
        public string DriverName { get; set; } = string.Empty;
        public string VehicleModel { get; set; } = string.Empty;
        public string VehicleLicensePlate { get; set; } = string.Empty;
        /// <summary>
        /// These decimals start at 0, and nothing here sums DocumentLines into TotalQuantity or
        /// compares planned and produced amounts.
        /// </summary>
        public decimal TotalQuantity { get; set; }
        public decimal QuantityPlanned { get; set; }
        public decimal QuantityProduced { get; set; }
        #endregion
        #region Navigation Properties
        public DocumentType? DocumentType { get; set; }
        public Series? Series { get; set; }
        public DocumentStatus? DocumentStatus { get; set; }
        public Document? RelatedDocument { get; set; }
        public Supplier? Supplier { get; set; }
        public Customer? Customer { get; set; }
        public CustomerAddress? DeliveryCustomerAddress { get; set; }
        /// <summary>
        /// Two navigations share the Location type and are told apart only by their keys,
        /// OriginLocationId and DestinationLocationId.
        /// </summary>
        public Location? OriginLocation { get; set; }
        public Location? DestinationLocation { get; set; }
        public Product? Product { get; set; }
        public BOM? BOM { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public EggGrader? EggGrader { get; set; }
        public Carrier? Carrier { get; set; }
        public Driver? Driver { get; set; }
        public Vehicle? Vehicle { get; set; }
        /// <summary>
        /// The navigation is typed Lot but named ProductionLot, to match ProductionLotId.
        /// </summary>
        public Lot? ProductionLot { get; set; }
        public ProductionBatch? ProductionBatch { get; set; }
        /// <summary>
        /// The child collections are nullable, so null can mean either that they were never loaded
        /// or that they were never set; check for null before iterating.
        /// </summary>
        public List<DocumentLine>? DocumentLines { get; set; }
        public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }
        public List<PackagingMaterialAllocation>? PackagingMaterialAllocations { get; set; }
        public List<DocumentStatusChange>? DocumentStatusChanges { get; set; }
        public List<DocumentProductionBatch>? DocumentProductionBatches { get; set; }
        #endregion
    }
}
