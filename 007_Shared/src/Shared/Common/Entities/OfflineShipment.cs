using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Shipment prepared on a handheld terminal while away from the document flow; Number and Barcode
/// are given by the server on first save.
/// </summary>
public class OfflineShipment : BaseDbEntity
{
    public int Number { get; set; }
    public string Barcode { get; set; } = string.Empty;
    public OfflineShipmentStatusCode OfflineShipmentStatusCode { get; set; } = OfflineShipmentStatusCode.Open;
    public DateTime Date { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? DeliveryCustomerAddressId { get; set; }
    public string CustomerDocumentReference { get; set; } = string.Empty;
    public Guid? DestinationLocationId { get; set; }
    public Guid? CarrierId { get; set; }
    public string LicensePlate { get; set; } = string.Empty;
    public DateTime? ShipmentDate { get; set; }

    public OfflineShipmentStatus? OfflineShipmentStatus { get; set; }
    public Location? OriginLocation { get; set; }
    public Customer? Customer { get; set; }
    public CustomerAddress? DeliveryCustomerAddress { get; set; }
    public Carrier? Carrier { get; set; }
    public List<OfflineShipmentLine>? OfflineShipmentLines { get; set; }
}
