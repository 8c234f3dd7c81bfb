/*
 * Builds a Document of the type with code "MS" that moves a quantity of one stock level's product
 * from its location to a destination location. It loads every document type, status and
 * type-status mapping, then picks the final, cancelable status for that type. It then loads the
 * product, both locations, the UOM, and the handling unit and lot when the reference has their
 * ids. A document with one line and one allocation is assembled through model wrappers and
 * returned as the underlying entity.
 */
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.Common.Services;

public class StockMovementHelperService
{
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly ILocationService _locationService;
    private readonly ILotService _lotService;
    private readonly IProductService _productService;
    private readonly IUOMService _uomService;

    public StockMovementHelperService(
        IDocumentStatusService documentStatusService,
        IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService,
        IDocumentTypeService documentTypeService,
        IHandlingUnitService handlingUnitService,
        ILocationService locationService,
        ILotService lotService,
        IProductService productService,
        IUOMService uomService)
    {
        _documentStatusService = documentStatusService;
        _documentTypeDocumentStatusMappingService = documentTypeDocumentStatusMappingService;
        _documentTypeService = documentTypeService;
        _handlingUnitService = handlingUnitService;
        _locationService = locationService;
        _lotService = lotService;
        _productService = productService;
        _uomService = uomService;
    }

    public async Task<Document> CreateMSDocumentAsync(Series series, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId, bool keepHandlingUnit)
    {
        List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync()
            ;
        // The type is found by Code in the full list, so a type with code "MS" has to be among the
        // results of GetAllAsync.
        DocumentType msDocumentType = documentTypes.FirstOrDefault(dt => dt.Code == "MS")!;

        List<DocumentStatus> documentStatuses = await _documentStatusService.GetAllAsync()
            ;
        List<DocumentTypeDocumentStatusMapping> documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync()
            ;

        // First throws InvalidOperationException when no mapping for the MS type is both final and
        // cancelable; when several match, the earliest in list order is used.
        DocumentTypeDocumentStatusMapping finalDocumentStatusMapping = documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == msDocumentType?.Id &&
            m.IsFinal &&
            m.CanBeCanceled
        );
        // Also throws InvalidOperationException if the mapped status id is absent from the loaded
        // statuses.
        DocumentStatus finalDocumentStatus = documentStatuses.First(ds => ds.Id == finalDocumentStatusMapping.DocumentStatusId);

        Product product = await _productService.FindByIdAsync(stockLevelReference.ProductId, ProductUtil.MinimalIncludes)
            ;
        Location originLocation = await _locationService.FindByIdAsync(stockLevelReference.LocationId)
            ;

        Location destinationLocation = await _locationService.FindByIdAsync(destinationLocationId)
            ;

        UOM uom = await _uomService.FindByIdAsync(stockLevelReference.UOMId)
            ;

        // The handling unit and lot are fetched only when the reference carries their ids;
        // otherwise they stay null on the allocation.
        HandlingUnit? handlingUnit = stockLevelReference.HandlingUnitId.HasValue ? await _handlingUnitService.FindByIdAsync(stockLevelReference.HandlingUnitId.Value) : null;
        Lot? lot = stockLevelReference.LotId.HasValue ? await _lotService.FindByIdAsync(stockLevelReference.LotId.Value) : null;

        // Date is DateTime.Today, the local date at midnight. The origin and destination locations
        // are set here on the header and again on the allocation.
        DocumentModel document = new(new()
        {
            DocumentType = msDocumentType,
            DocumentStatus = finalDocumentStatus,
            Series = series,
            Date = DateTime.Today,

            OriginLocation = originLocation,
            DestinationLocation = destinationLocation,

        });
        DocumentLineModel documentLine = new(new()
        {
            Product = product,
            Quantity = quantity,
            UOM = uom,
        });
        // The line's UOM choice is set by matching UomOptions on the UOM id; First throws if no
        // option has that id.
        documentLine.SelectedUomOption = documentLine.UomOptions.First(o => o.Uom.Id == uom.Id);

        // keepHandlingUnit chooses the destination handling unit: with true the allocation ends in
        // the same unit it left, and with false the destination unit is null.
        DocumentLineAllocationModel documentLineAllocationModel = new(new()
        {
            Product = product,
            Quantity = quantity,
            UOM = uom,

            OriginLocation = originLocation,
            DestinationLocation = destinationLocation,

            Lot = lot,

            OriginHandlingUnit = handlingUnit,
            DestinationHandlingUnit = keepHandlingUnit ? handlingUnit : null
        });
        // Matches the allocation's UOM option by the same id, with the same throw when it is
        // absent.
        documentLineAllocationModel.SelectedUomOption = documentLineAllocationModel.UomOptions.First(o => o.Uom.Id == uom.Id);

        // The allocation goes into the line and the line into the document, which forms the
        // single-line, single-allocation tree that GetEntity returns.
        documentLine.DocumentLineAllocations.Add(documentLineAllocationModel);
        document.DocumentLines.Add(documentLine);

        return document.GetEntity();
    }

    public async Task<Document> CreateMSDocumentAsync(Series series, StockLevel stockLevel, Location destinationLocation, bool keepHandlingUnit)
    {
        // Moves the whole quantity of the stock level. destinationLocation.Id must have a value,
        // or .Value throws InvalidOperationException.
        return await CreateMSDocumentAsync(series, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity, destinationLocation.Id!.Value, keepHandlingUnit);
    }
}
