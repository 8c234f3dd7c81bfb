using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

/// <summary>
/// Document, Product and ProductPackaging ids are alternatives; typically only one target is set
/// per allocation.
/// </summary>
public interface IAllocationEntity
{
    Guid? DocumentId { get; set; }           // FK to Document if is a document allocation
    Guid? ProductId { get; set; }            // FK to Product if is a product allocation
    Guid? ProductPackagingId { get; set; }   // FK to ProductPackaging if is a product packaging allocation
    /// <summary>
    /// Quantity is in the unit given by UOMId, which can be null for document allocations.
    /// </summary>
    decimal Quantity { get; set; }           // Quantity of the product or product packaging
    Guid? UOMId { get; set; }               // FK to UnitOfMeasure if is a product or product packaging allocation

    /// <summary>
    /// Origin and destination pairs describe a stock move; either side may be null.
    /// </summary>
    Guid? OriginLocationId { get; set; }      // FK to Location for origin location in stock
    Guid? DestinationLocationId { get; set; } // FK to Location for destination location in stock 
    Guid? LotId { get; set; }                 // FK to Lot if is a lot allocation
    Guid? OriginHandlingUnitId { get; set; }  // FK to HandlingUnit for origin handling unit in stock
    Guid? DestinationHandlingUnitId { get; set; } // FK to HandlingUnit for destination handling unit in stock
    /// <summary>
    /// OutputLotId differs from LotId: it names the lot produced, not consumed.
    /// </summary>
    Guid? OutputLotId { get; set; } // FK to Lot for the output lot

    // Navigation properties
    Document? Document { get; set; }
    Location? OriginLocation { get; set; }
    Location? DestinationLocation { get; set; }
    Product? Product { get; set; }
    ProductPackaging? ProductPackaging { get; set; }
    Lot? Lot { get; set; }
    Lot? OutputLot { get; set; }
}
