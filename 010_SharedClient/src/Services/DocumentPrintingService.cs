/*
 * Turns stored documents and offline shipments into print DTOs and hands them, with the company
 * record, to a report manager for printing documents, pallet labels and packaging labels. Each
 * public print method first loads its source record and the report file, throwing a plain
 * Exception if either is missing. It then resolves an IReportManager from the service locator,
 * fetches the company, and passes a dictionary of named data sets to Print. Two private
 * MakeDocumentPrintDto overloads flatten a Document or an OfflineShipment into one
 * DocumentPrintDto and group line allocations into handling units by identifier. The pallet-label
 * methods reuse that grouping, optionally filter it by identifier, and return without printing
 * when nothing is left.
 */
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.QR;
using Shared.Services;
using Shared.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Shared.Common.Dtos.Print;

namespace Shared.Client.Services;

/// <summary>
/// Keeps no state between calls apart from the four injected services, so one instance can serve
/// repeated print requests; the report manager is looked up on each call instead of being injected.
/// </summary>
public class DocumentPrintingService
{
    private readonly ICompanyService _companyService;
    /// <summary>
    /// Serves two purposes: loading Document entities for printing, and fetching the related set
    /// used to build QR code parts in both QR-capable print methods.
    /// </summary>
    private readonly IDocumentService _documentService;
    /// <summary>
    /// Used only by the two offline methods to load an OfflineShipment with
    /// OfflineShipmentUtil.PrintIncludes before it is converted.
    /// </summary>
    private readonly IOfflineShipmentService _offlineShipmentService;
    private readonly IReportFileService _reportFileService;

    public DocumentPrintingService(ICompanyService companyService, IDocumentService documentService, 
        IOfflineShipmentService offlineShipmentService, IReportFileService reportFileService)
    {
        _companyService = companyService;
        _documentService = documentService;
        _offlineShipmentService = offlineShipmentService;
        _reportFileService = reportFileService;
    }

    /// <summary>
    /// Passes DocumentUtil.PrintIncludes so the lookup loads whatever that constant names; the
    /// result is null when FindByIdAsync finds nothing, and both callers turn that into an
    /// exception.
    /// </summary>
    private async Task<Document?> FindDocument(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.PrintIncludes);

        return document;
    }

    /// <summary>
    /// Builds a DocumentPrintDto from an already loaded Document. It produces two views of the same
    /// allocations: a flat HandlingUnits list where each unit carries its products, and per-line
    /// HandlingUnits entries that hold only identifiers. This overload writes empty lists back onto
    /// the entity wherever line or allocation collections are null.
    /// </summary>
    private DocumentPrintDto MakeDocumentPrintDto(Document document)
    {
        // Replacing a null collection with an empty list lets both the loop below and the later
        // Select run without null checks. This changes the entity itself, not a copy.
        document.DocumentLines ??= [];

        // Most header fields come from columns stored on the document. DocumentStatus is
        // dereferenced without a null check, so the status has to be loaded. When a delivery
        // address is present its Country must be too. Carrier code and VAT are always blank here.
        // Both lists start empty and are filled in after this.
        var documentDto = new DocumentPrintDto
        {
            DocumentTypeCode = document.DocumentType?.Code ?? string.Empty,
            SeriesCode = document.SeriesCode,
            Number = document.Number,
            DocumentStatusCode = document.DocumentStatus.Code,
            Date = document.Date,
            DispatchDate = document.DispatchDate,
            Barcode = document.Barcode,
            SupplierDocumentReference = document.SupplierDocumentReference,
            CustomerDocumentReference = document.CustomerDocumentReference,
            OriginLocation = new LocationPrintDto
            {
                Name = document.OriginLocationName,
                Address = new AddressPrintDto
                {
                    Street = document.OriginLocationAddress,
                    City = document.OriginLocationCity,
                    PostalCode = document.OriginLocationPostalCode,
                    CountryName = document.OriginLocationCountryName
                }
            },
            DestinationLocation = new LocationPrintDto
            {
                Name = document.DestinationLocationName,
                Address = new AddressPrintDto
                {
                    Street = document.DestinationLocationAddress,
                    City = document.DestinationLocationCity,
                    PostalCode = document.DestinationLocationPostalCode,
                    CountryName = document.DestinationLocationCountryName
                }
            },
            Customer = new CustomerPrintDto
            {
                Code = document.Customer?.Code ?? string.Empty,
                Name = document.CustomerName,
                VatNumber = document.Customer?.VatNumber ?? string.Empty
            },
            Supplier = new SupplierPrintDto
            {
                Code = document.Supplier?.Code ?? string.Empty,
                Name = document.SupplierName,
                VatNumber = document.Supplier?.VatNumber ?? string.Empty
            },
            DeliveryAddress = new AddressPrintDto
            {
                Street = document.DeliveryCustomerAddress?.Address ?? string.Empty,
                City = document.DeliveryCustomerAddress?.City ?? string.Empty,
                PostalCode = document.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                CountryName = document.DeliveryCustomerAddress?.Country.Name ?? string.Empty
            },
            Driver = new DriverPrintDto
            {
                Name = document.DriverName
            },
            Vehicle = new VehiclePrintDto
            {
                Model = document.VehicleModel,
                LicensePlate = document.VehicleLicensePlate
            },
            Carrier = new CarrierPrintDto
            {
                Code = string.Empty,
                Name = document.CarrierName,
                VatNumber = string.Empty
            },
            DocumentLines = [],
            HandlingUnits = []
        };

        // Collects one DTO per distinct handling unit identifier across every line, in the order
        // each identifier first appears; it becomes documentDto.HandlingUnits at the end.
        List<HandlingUnitPrintDto> handlingUnitDtos = [];

        foreach (var documentLine in document.DocumentLines)
        {
            // Same null-to-empty normalization for allocations. The later per-line projection
            // still guards with ?? [] on its own.
            documentLine.DocumentLineAllocations ??= [];

            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
            {
                var handlingUnit = documentLineAllocation.DestinationHandlingUnit;

                // Allocations with no destination handling unit add nothing to the grouped list.
                // They are also filtered out of the per-line handling unit lists further down.
                if (handlingUnit == null)
                {
                    continue;
                }

                // A linear search by identifier merges allocations from different lines into one
                // unit. For example, lines A and B both allocated to unit X give a single DTO for
                // X holding two products.
                if (!handlingUnitDtos.Any(hu => hu.HandlingUnitIdentifier == handlingUnit.HandlingUnitIdentifier))
                {
                    handlingUnitDtos.Add(new HandlingUnitPrintDto
                    {
                        HandlingUnitIdentifier = handlingUnit.HandlingUnitIdentifier,
                        SeriesCode = handlingUnit.SeriesCode,
                        HandlingUnitProducts = [],
                        OriginDocument = documentDto
                    });
                }

                // First cannot fail at this point, because the block above has just ensured that a
                // DTO with this identifier is in the list.
                var handlingUnitDto = handlingUnitDtos.First(hu => hu.HandlingUnitIdentifier == handlingUnit.HandlingUnitIdentifier);

                // The quantity starts in the allocation's main UOM. If the product has an
                // operational UOM, both the unit and the quantity switch to it. For example, 120
                // in the main unit with a ToBaseFactor of 12 becomes 10. The allocation's Product
                // must be loaded. First throws if no ProductUom matches the operational UOM id.
                var documentLineUOMQuantity = documentLineAllocation.MainUOMQuantity;
                var documentLineAllocationUOM = documentLineAllocation.MainUOM;

                if (documentLineAllocation.Product.OperationalUOMId != null)
                {
                    var operationalProductUOM = documentLineAllocation.Product.ProductUoms.First(x => x.UOMId == documentLineAllocation.Product.OperationalUOMId);

                    documentLineAllocationUOM = operationalProductUOM.UOM;
                    documentLineUOMQuantity /= operationalProductUOM.ToBaseFactor;
                }
                
                // Quantity counts packages: the converted quantity divided by the packaging
                // quantity, or by 1 when there is no packaging. For example, 10 with a packaging
                // quantity of 5 gives 2, and ContainedQuantity stays 10. The product fields are
                // read from the line's Product, not the allocation's. Factor is fixed at 1 because
                // the quantity has already been converted.
                handlingUnitDto.HandlingUnitProducts.Add(new HandlingUnitProductPrintDto
                {
                    Product = new ProductPrintDto
                    {
                        Reference = documentLine.Product?.Reference ?? string.Empty,
                        Name = documentLine.Product?.Name ?? string.Empty,
                        Barcode = string.Empty
                    },
                    ProductPackaging = new ProductPackagingPrintDto
                    {
                        Name = documentLineAllocation.ProductPackaging?.Name ?? string.Empty,
                        Quantity = documentLineAllocation.ProductPackaging?.Quantity ?? 0,
                        Gtin = documentLineAllocation.ProductPackaging?.GTIN ?? string.Empty,
                        AltReference = documentLineAllocation.ProductPackaging?.AltReference ?? string.Empty
                    },
                    Quantity = documentLineUOMQuantity / (documentLineAllocation.ProductPackaging?.Quantity ?? 1),
                    ContainedQuantity = documentLineUOMQuantity,
                    Uom = new UomPrintDto
                    {
                        Name = documentLineAllocationUOM?.Name ?? string.Empty,
                        Abbreviation = documentLineAllocationUOM?.Abbreviation ?? string.Empty,
                        Factor = 1
                    },
                    Lot = new LotPrintDto
                    {
                        Code = documentLineAllocation.Lot?.Code ?? string.Empty,
                        TradeLotCode = documentLineAllocation.Lot?.TradeLot?.Code ?? string.Empty,
                        LayDate = documentLineAllocation.Lot?.LayDate,
                        EggProducerCode = documentLineAllocation.Lot?.EggProducerCode ?? string.Empty,
                        BestBeforeDate = documentLineAllocation.Lot?.BestBeforeDate
                    }
                });
            }
        }

        // Projects each line with its stored reference, UOM name and abbreviation. The UOM
        // navigation must be loaded for Factor. The per-line HandlingUnits are new DTOs with empty
        // product lists, one per qualifying allocation, so two allocations to the same unit on one
        // line give two entries.
        documentDto.DocumentLines = document.DocumentLines.Select(dl =>
            new DocumentLinePrintDto
            {
                Description = dl.Description,
                Product = new ProductPrintDto
                {
                    Reference = dl.ProductReference,
                    Name = dl.Description,
                    Barcode = string.Empty
                },
                Uom = new UomPrintDto
                {
                    Name = dl.UOMName,
                    Abbreviation = dl.UOMAbbreviation,
                    Factor = dl.UOM.Factor
                },
                Quantity = dl.Quantity,
                HandlingUnits = (dl.DocumentLineAllocations ?? [])
                    .Where(dla => dla.DestinationHandlingUnit != null)
                    .Select(dla => new HandlingUnitPrintDto
                    {
                        HandlingUnitIdentifier = dla.DestinationHandlingUnit.HandlingUnitIdentifier,
                        SeriesCode = dla.DestinationHandlingUnit.SeriesCode,
                        HandlingUnitProducts = [],
                        OriginDocument = documentDto
                    })
                    .ToList()
            }
        ).ToList();

        // Every grouped unit's OriginDocument points back at this same documentDto, so label
        // templates can read header fields from any unit.
        documentDto.HandlingUnits = handlingUnitDtos;

        return documentDto;
    }

    /// <summary>
    /// The offline counterpart of the mapping above. It has the same grouping and UOM conversion,
    /// but takes handling unit identifiers as plain strings and leaves blank the header sections an
    /// offline shipment has no data for.
    /// </summary>
    private DocumentPrintDto MakeDocumentPrintDto(OfflineShipment offlineShipment)
    {
        // Writes an empty list back to the shipment when the line collection is null, so the loop
        // and the final Select below can run directly.
        offlineShipment.OfflineShipmentLines ??= [];

        // The status code is the enum value's name from ToString. Destination, supplier, driver
        // and vehicle are blank, while origin, customer, carrier name and delivery address come
        // from the loaded navigations. A delivery address still needs its Country loaded.
        var documentDto = new DocumentPrintDto
        {
            DocumentTypeCode = "EO", // Fixed code for Offline Shipments
            SeriesCode = string.Empty,
            Number = offlineShipment.Number,
            DocumentStatusCode = offlineShipment.OfflineShipmentStatusCode.ToString(),
            Date = offlineShipment.Date,
            DispatchDate = null, // Offline shipments don't have dispatch date
            Barcode = offlineShipment.Barcode,
            SupplierDocumentReference = string.Empty, // Offline shipments don't have supplier document reference for now
            CustomerDocumentReference = offlineShipment.CustomerDocumentReference,
            OriginLocation = new LocationPrintDto
            {
                Name = offlineShipment.OriginLocation?.Name ?? string.Empty,
                Address = new AddressPrintDto
                {
                    Street = offlineShipment.OriginLocation?.Address ?? string.Empty,
                    City = offlineShipment.OriginLocation?.City ?? string.Empty,
                    PostalCode = offlineShipment.OriginLocation?.PostalCode ?? string.Empty,
                    CountryName = offlineShipment.OriginLocation?.Country?.Name ?? string.Empty
                }
            },
            DestinationLocation = new LocationPrintDto
            {
                Name = string.Empty,
                Address = new AddressPrintDto
                {
                    Street = string.Empty,
                    City = string.Empty,
                    PostalCode = string.Empty,
                    CountryName = string.Empty
                }
            },
            Customer = new CustomerPrintDto
            {
                Code = offlineShipment.Customer?.Code ?? string.Empty,
                Name = offlineShipment.Customer?.Name ?? string.Empty,
                VatNumber = offlineShipment.Customer?.VatNumber ?? string.Empty
            },
            Supplier = new SupplierPrintDto
            {
                Code = string.Empty,
                Name = string.Empty,
                VatNumber = string.Empty
            },
            DeliveryAddress = new AddressPrintDto
            {
                Street = offlineShipment.DeliveryCustomerAddress?.Address ?? string.Empty,
                City = offlineShipment.DeliveryCustomerAddress?.City ?? string.Empty,
                PostalCode = offlineShipment.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                CountryName = offlineShipment.DeliveryCustomerAddress?.Country.Name ?? string.Empty
            },
            Driver = new DriverPrintDto
            {
                Name = string.Empty
            },
            Vehicle = new VehiclePrintDto
            {
                Model = string.Empty,
                LicensePlate = string.Empty
            },
            Carrier = new CarrierPrintDto
            {
                Code = string.Empty,
                Name = offlineShipment.Carrier?.Name ?? string.Empty,
                VatNumber = string.Empty
            },
            DocumentLines = [],
            HandlingUnits = []
        };

        // Grouped handling units, keyed by the allocation's HandlingUnitIdentifier string and kept
        // in order of first appearance.
        List<HandlingUnitPrintDto> handlingUnitDtos = [];

        foreach (var offlineShipmentLine in offlineShipment.OfflineShipmentLines)
        {
            // Writes an empty list back to each line whose allocation collection is null.
            offlineShipmentLine.OfflineShipmentLineAllocations ??= [];

            foreach (var offlineShipmentLineAllocation in offlineShipmentLine.OfflineShipmentLineAllocations)
            {
                // Null, empty or whitespace identifiers are skipped. A unit named "   " is
                // therefore never created, neither here nor in the per-line lists.
                if (string.IsNullOrWhiteSpace(offlineShipmentLineAllocation.HandlingUnitIdentifier))
                {
                    continue;
                }

                // Identifiers are compared with ordinal string equality, so identifiers that
                // differ only in case become separate units.
                if (!handlingUnitDtos.Any(hu => hu.HandlingUnitIdentifier == offlineShipmentLineAllocation.HandlingUnitIdentifier))
                {
                    handlingUnitDtos.Add(new HandlingUnitPrintDto
                    {
                        HandlingUnitIdentifier = offlineShipmentLineAllocation.HandlingUnitIdentifier,
                        SeriesCode = string.Empty, // Offline shipments don't have series codes
                        HandlingUnitProducts = [],
                        OriginDocument = documentDto
                    });
                }

                // Always finds the entry that was just ensured above.
                var handlingUnitDto = handlingUnitDtos.First(hu => hu.HandlingUnitIdentifier == offlineShipmentLineAllocation.HandlingUnitIdentifier);

                // Same conversion rule as the document mapping. If the product has an operational
                // UOM, the quantity is divided by that UOM's ToBaseFactor and the unit switches to
                // it. The allocation's Product and its ProductUoms must be loaded.
                var documentLineUOMQuantity = offlineShipmentLineAllocation.MainUOMQuantity;
                var documentLineAllocationUOM = offlineShipmentLineAllocation.MainUOM;

                if (offlineShipmentLineAllocation.Product.OperationalUOMId != null)
                {
                    var operationalProductUOM = offlineShipmentLineAllocation.Product.ProductUoms.First(x => x.UOMId == offlineShipmentLineAllocation.Product.OperationalUOMId);

                    documentLineAllocationUOM = operationalProductUOM.UOM;
                    documentLineUOMQuantity /= operationalProductUOM.ToBaseFactor;
                }

                // Quantity is again the converted quantity divided by the packaging quantity, or
                // by 1 when there is no packaging. Code and TradeLotCode both take the
                // allocation's LotCode, so the two match on offline labels.
                handlingUnitDto.HandlingUnitProducts.Add(new HandlingUnitProductPrintDto
                {
                    Product = new ProductPrintDto
                    {
                        Reference = offlineShipmentLine.Product?.Reference ?? string.Empty,
                        Name = offlineShipmentLine.Product?.Name ?? string.Empty,
                        Barcode = string.Empty
                    },
                    ProductPackaging = new ProductPackagingPrintDto
                    {
                        Name = offlineShipmentLineAllocation.ProductPackaging?.Name ?? string.Empty,
                        Quantity = offlineShipmentLineAllocation.ProductPackaging?.Quantity ?? 0,
                        Gtin = offlineShipmentLineAllocation.ProductPackaging?.GTIN ?? string.Empty,
                        AltReference = offlineShipmentLineAllocation.ProductPackaging?.AltReference ?? string.Empty
                    },
                    Quantity = documentLineUOMQuantity / (offlineShipmentLineAllocation.ProductPackaging?.Quantity ?? 1),
                    ContainedQuantity = documentLineUOMQuantity,
                    Uom = new UomPrintDto
                    {
                        Name = documentLineAllocationUOM?.Name ?? string.Empty,
                        Abbreviation = documentLineAllocationUOM?.Abbreviation ?? string.Empty,
                        Factor = 1
                    },
                    Lot = new LotPrintDto
                    {
                        Code = offlineShipmentLineAllocation.LotCode ?? string.Empty,
                        TradeLotCode = offlineShipmentLineAllocation.LotCode ?? string.Empty,
                        LayDate = null, // Offline shipments don't have lay dates
                        EggProducerCode = string.Empty, // Offline shipments don't have egg producer codes
                        BestBeforeDate = offlineShipmentLineAllocation.BestBeforeDate
                    }
                });
            }
        }

        // Unlike the document mapping, the per-line handling units here are passed through
        // Distinct on the identifier. A line with three allocations to units X, X and Y lists just
        // X and Y. The line's UOM must be loaded because its fields are read without null checks.
        documentDto.DocumentLines = offlineShipment.OfflineShipmentLines.Select(dl =>
            new DocumentLinePrintDto
            {
                Description = dl.Description,
                Product = new ProductPrintDto
                {
                    Reference = dl.Product?.Reference ?? string.Empty,
                    Name = dl.Description,
                    Barcode = string.Empty
                },
                Uom = new UomPrintDto
                {
                    Name = dl.UOM.Name,
                    Abbreviation = dl.UOM.Abbreviation,
                    Factor = dl.UOM.Factor
                },
                Quantity = dl.Quantity,
                HandlingUnits = (dl.OfflineShipmentLineAllocations ?? [])
                    .Select(dla => dla.HandlingUnitIdentifier)
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Distinct()
                    .Select(x => new HandlingUnitPrintDto
                    {
                        HandlingUnitIdentifier = x,
                        SeriesCode = string.Empty, // Offline shipments don't have series codes
                        HandlingUnitProducts = [],
                        OriginDocument = documentDto
                    })
                    .ToList()
            }
        ).ToList();

        // Assigned last, so each unit's product list is already complete when the DTO is returned.
        documentDto.HandlingUnits = handlingUnitDtos;

        return documentDto;
    }

    /// <summary>
    /// Prints one document. The steps run in a fixed order: load the document, load the report
    /// file, get the report manager and company, optionally build QR parts, then map and print.
    /// Either lookup failure throws before anything is sent to the printer.
    /// </summary>
    public async Task PrintDocument(Guid documentId, string printer, string reportId, int numCopies, bool printQR = false)
    {
        var documentToPrint = await FindDocument(documentId);

        if (documentToPrint == null)
        {
            throw new Exception("Documento não encontrado");
        }

        // The report is looked up by its string id. If it is missing, the exception message
        // includes that id.
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);

        if (reportFile == null)
        {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        // Resolved through the static ServiceLocator on each call, so an IReportManager must be
        // registered before any print method runs.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        // Starts as an empty array so the QRCodes data set is always present in the dictionary,
        // even when printQR is false.
        var parts = new QRCodePart[] { };

        if (printQR)
        {
            var documentQRService = new DocumentQRService();
            // Fetches the document with its related list using DocumentUtil.QRCodeIncludes,
            // serializes it, and splits the result into parts for the report.
            var set = await _documentService.GetDocumentWithRelatedList(documentId, DocumentUtil.QRCodeIncludes);
            parts = documentQRService.SerializeDocuments(set).GetParts().ToArray();
        }

        var documentPrintDto = MakeDocumentPrintDto(documentToPrint);

        // The keys are the data set names the report sees. nameof yields "Company" and "Document",
        // so renaming either type would also change the key the report template binds to.
        var dataProps = new Dictionary<string, IEnumerable>()
        {
            { nameof(Company), new Company [] { company} },
            { nameof(Document), new DocumentPrintDto [] { documentPrintDto } },
            { "QRCodes", parts }
        };

        await reportManager.Print(reportFile, printer, numCopies, dataProps);
    }

    /// <summary>
    /// Prints a label per handling unit of a stored document. Passing null for
    /// handlingUnitIdentifiers prints every unit. Passing an empty list leaves nothing, so the
    /// method returns without printing.
    /// </summary>
    public async Task PrintPalletLabels(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        var documentToPrint = await FindDocument(documentId);

        if (documentToPrint == null)
        {
            throw new Exception("Documento não encontrado");
        }

        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);

        if (reportFile == null)
        {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        var documentPrintDto = MakeDocumentPrintDto(documentToPrint);

        // Copies into a new list so the filter below does not change
        // documentPrintDto.HandlingUnits.
        List<HandlingUnitPrintDto> handlingUnitPrintDtos = [];

        // Add all HandlingUnits from the document and its lines..
        foreach (var handlingUnitPrintDto in documentPrintDto.HandlingUnits)
        {
            handlingUnitPrintDtos.Add(handlingUnitPrintDto);
        }

        // Filter HandlingUnits based on provided identifiers
        if (handlingUnitIdentifiers != null)
        {
            // Keeps only units whose identifier is in the requested list, using exact string
            // matches. Requested identifiers that match no unit are ignored without any error.
            handlingUnitPrintDtos = handlingUnitPrintDtos
                .Where(hu => handlingUnitIdentifiers.Contains(hu.HandlingUnitIdentifier))
                .ToList();
        }

        // Returns quietly when nothing matched. By this point the document and report file have
        // already been checked, but the company is not fetched and nothing is printed.
        if (handlingUnitPrintDtos.Any() == false)
        {
            return;
        }

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        // The report receives the company and the list of units under the "PalletLabel" key. Each
        // unit still links to the full document through OriginDocument.
        var dataProps = new Dictionary<string, IEnumerable>()
        {
            { nameof(Company), new Company [] { company} },
            { "PalletLabel", handlingUnitPrintDtos }
        };

        await reportManager.Print(reportFile, printer, numCopies, dataProps);
    }

    /// <summary>
    /// Prints a label from a DTO the caller has already built, so no document lookup or mapping
    /// happens. Only the report file is validated.
    /// </summary>
    public async Task PrintPackagingLabel(PackagingLabelDto packagingLabel, string printer, string reportId, int numCopies)
    {
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);

        if (reportFile == null)
        {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        // The caller's label is wrapped in a one-element array because every data set handed to
        // the report manager is an IEnumerable.
        var dataProps = new Dictionary<string, IEnumerable>()
        {
            { nameof(Company), new Company [] { company } },
            { "PackagingLabel", new PackagingLabelDto[] { packagingLabel } }
        };

        await reportManager.Print(reportFile, printer, numCopies, dataProps);
    }

    /// <summary>
    /// Does the same as PrintPalletLabels for an offline shipment. The ssccCodes filter is matched
    /// against each unit's HandlingUnitIdentifier, with the same rules: null prints all units, and
    /// an empty or non-matching list prints nothing.
    /// </summary>
    public async Task PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        // Loads the shipment with OfflineShipmentUtil.PrintIncludes, which the offline mapping
        // overload relies on for lines, allocations, products and UOMs.
        var documentToPrint = await _offlineShipmentService.FindByIdAsync(offlineShippingId, OfflineShipmentUtil.PrintIncludes);

        if (documentToPrint == null)
        {
            throw new Exception("Documento não encontrado");
        }

        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);

        if (reportFile == null)
        {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        var documentPrintDto = MakeDocumentPrintDto(documentToPrint);

        List<HandlingUnitPrintDto> handlingUnitPrintDtos = [];

        // Add all HandlingUnits from the document and its lines..
        foreach (var handlingUnitPrintDto in documentPrintDto.HandlingUnits)
        {
            handlingUnitPrintDtos.Add(handlingUnitPrintDto);
        }

        // Filter HandlingUnits based on provided identifiers
        if (ssccCodes != null)
        {
            // Exact, case-sensitive match against the identifiers taken from the shipment's
            // allocations.
            handlingUnitPrintDtos = handlingUnitPrintDtos
                .Where(hu => ssccCodes.Contains(hu.HandlingUnitIdentifier))
                .ToList();
        }

        // Nothing is sent to the printer when no unit is left after filtering.
        if (handlingUnitPrintDtos.Any() == false)
        {
            return;
        }

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        var dataProps = new Dictionary<string, IEnumerable>()
        {
            { nameof(Company), new Company [] { company} },
            { "PalletLabel", handlingUnitPrintDtos }
        };

        await reportManager.Print(reportFile, printer, numCopies, dataProps);
    }

    /// <summary>
    /// Prints an offline shipment with the same data set names as PrintDocument: Company, Document
    /// and QRCodes. Downstream, the report cannot tell which source the DTO came from.
    /// </summary>
    public async Task PrintOfflineShipment(Guid offlineShipmentId, string printer, string reportId, int numCopies, bool printQR = false)
    {
        var documentToPrint = await _offlineShipmentService.FindByIdAsync(offlineShipmentId, OfflineShipmentUtil.PrintIncludes);

        if (documentToPrint == null)
        {
            throw new Exception("Documento não encontrado");
        }

        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);

        if (reportFile == null)
        {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        var parts = new QRCodePart[] { };

        if (printQR)
        {
            var documentQRService = new DocumentQRService();
            // Looks up the QR related set through the document service, keyed by the offline
            // shipment id and using DocumentUtil.QRCodeIncludes.
            var set = await _documentService.GetDocumentWithRelatedList(offlineShipmentId, DocumentUtil.QRCodeIncludes);
            parts = documentQRService.SerializeDocuments(set).GetParts().ToArray();
        }

        // Uses the OfflineShipment overload, chosen by the static type of documentToPrint, so the
        // document type code is fixed and the header sections offline shipments lack stay blank.
        var documentPrintDto = MakeDocumentPrintDto(documentToPrint);

        var dataProps = new Dictionary<string, IEnumerable>()
        {
            { nameof(Company), new Company [] { company} },
            { nameof(Document), new DocumentPrintDto [] { documentPrintDto } },
            { "QRCodes", parts }
        };

        await reportManager.Print(reportFile, printer, numCopies, dataProps);
    }
}
