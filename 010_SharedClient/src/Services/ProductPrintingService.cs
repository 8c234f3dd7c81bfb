/*
 * Prints product labels through a report layout looked up by id. It loads the requested products,
 * the report file and the company record. It then passes them to the report manager as named data
 * sources "Company" and "ProductLabels".
 */
using Reporting.Interfaces;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ProductPrintingService
{
    private readonly ICompanyService _companyService;
    private readonly IProductService _productService;
    private readonly IReportFileService _reportFileService;

    public ProductPrintingService(
        ICompanyService companyService,
        IProductService productService,
        IReportFileService reportFileService) {
        _companyService = companyService;
        _productService = productService;
        _reportFileService = reportFileService;
    }

    /// <summary>
    /// Products are fetched before the report lookup, so a missing report throws only after that
    /// query has run.
    /// </summary>
    public async Task PrintLabels(List<Guid> productIds, string printer, string reportId, int numCopies) {
        var productsToPrint = await _productService.GetAllAsync(null, new ProductFilter { Ids = productIds });

        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);
        if (reportFile == null) throw new Exception($"Relatório {reportId} não encontrado");

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

        var company = await _companyService.GetAsync();

        // The keys name the report's data sources; the company is wrapped in a one-element array
        // because each source must be enumerable.
        var data = new Dictionary<string, System.Collections.IEnumerable>
        {
            { "Company", new[] { company } },
            { "ProductLabels", productsToPrint.ToArray() }
        };

        await reportManager.Print(reportFile, printer, numCopies, data);
    }
}
