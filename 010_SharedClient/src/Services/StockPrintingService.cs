/*
 * Prints a stock listing through a report layout looked up by id. It loads stock levels for the
 * filter and flattens each one into a row DTO. The rows go into one report object together with
 * the grouping flags. The company and that report are passed to the report manager as
 * single-element data sources "Company" and "StockListing". The report lookup comes first, so a
 * missing report throws before any stock query.
 */
using Reporting.Interfaces;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class StockPrintingService
{
    private readonly ICompanyService _companyService;
    private readonly IInventoryService _inventoryService;
    private readonly IReportFileService _reportFileService;

    public StockPrintingService(
        ICompanyService companyService,
        IInventoryService inventoryService,
        IReportFileService reportFileService) {
        _companyService = companyService;
        _inventoryService = inventoryService;
        _reportFileService = reportFileService;
    }

    public async Task PrintStockListing(InventoryFilter filter, bool groupByLocation, bool groupByLot, bool groupByHu, string printer, string reportId, int numCopies) {
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);
        if (reportFile == null) throw new Exception($"Relatório {reportId} não encontrado");

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

        var company = await _companyService.GetAsync();

        var stockLevels = await _inventoryService.GetStockLevelsAsync(filter, true, true);

        // The grouping flags are only copied into the report DTO; the row list itself is not
        // grouped here.
        var report = new StockListingReportDto
        {
            Filters = new StockListingFilterDto
            {
                GroupByLocation = groupByLocation,
                GroupByLot = groupByLot,
                GroupByHandlingUnit = groupByHu
            },
            Rows = stockLevels.Select(s => new StockListingRowDto
            {
                ProductId = s.Product.Id!.Value,
                ProductPackagingId = null,
                LocationId = s.Location.Id!.Value,
                LotId = s.Lot?.Id,
                HandlingUnitId = s.HandlingUnit?.Id,
                UomId = s.UOM.Id!.Value,
                ProductReference = s.Product.Reference,
                ProductName = s.Product.Name,
                UomName = s.UOM.Name,
                UomAbbreviation = s.UOM.Abbreviation,
                LocationName = s.Location.Name,
                LotCode = s.Lot?.Code,
                HandlingUnitIdentifier = s.HandlingUnit?.HandlingUnitIdentifier,
                Quantity = s.Quantity,
                Available = s.Available,
            }).ToList()
        };

        // The single report object is wrapped in an array so it can serve as an enumerable data
        // source.
        var data = new Dictionary<string, System.Collections.IEnumerable>
        {
            { "Company", new[] { company } },
            { "StockListing", new[] { report } }
        };

        await reportManager.Print(reportFile, printer, numCopies, data);
    }
}
