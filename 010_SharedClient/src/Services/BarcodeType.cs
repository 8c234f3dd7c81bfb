namespace Shared.Client.Services;

/// <summary>
/// Type of barcode
/// </summary>
public enum BarcodeType
{
    /// <summary>
    /// Unknown type
    /// </summary>
    Unknown,

    /// <summary>
    /// GS1 barcode
    /// </summary>
    GS1,

    /// <summary>
    /// Handling unit
    /// </summary>
    HandlingUnit,

    /// <summary>
    /// Product reference
    /// </summary>
    ProductReference,

    /// <summary>
    /// Product barcode based on the EAN/UPC codes
    /// </summary>
    ProductBarcode,

    /// <summary>
    /// Supplier reference
    /// </summary>
    SupplierReference,

    /// <summary>
    /// DraralixBoxQR
    /// </summary>
    DraralixBoxQR
}
