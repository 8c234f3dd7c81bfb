/*
 * Header block of a printable document, with numbering, status, dates, references and nested
 * party, location, address, driver, vehicle and carrier objects. It is the base of the full
 * document and also the origin reference inside each handling unit.
 */
namespace Shared.Common.Dtos.Print;

public class DocumentHeaderPrintDto
{
    public required string DocumentTypeCode { get; set; }
    public required string SeriesCode { get; set; }
    public required int Number { get; set; }
    public required string DocumentStatusCode { get; set; }
    public required DateTime Date { get; set; }
    /// <summary>
    /// Required yet nullable: the initializer must set this property, but it may set it to null.
    /// </summary>
    public required DateTime? DispatchDate { get; set; }
    public required string Barcode { get; set; }
    public required string SupplierDocumentReference { get; set; }
    public required string CustomerDocumentReference { get; set; }
    public required LocationPrintDto OriginLocation { get; set; }
    public required LocationPrintDto DestinationLocation { get; set; }
    public required CustomerPrintDto Customer { get; set; }
    public required SupplierPrintDto Supplier { get; set; }
    public required AddressPrintDto DeliveryAddress { get; set; }
    public required DriverPrintDto Driver { get; set; }
    public required VehiclePrintDto Vehicle { get; set; }
    public required CarrierPrintDto Carrier { get; set; }
}
