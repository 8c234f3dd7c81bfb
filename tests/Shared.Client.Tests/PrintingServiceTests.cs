/*
 * Prints a seeded document through the client's API services, connected to the shared server
 * fixture, and checks what a substituted report manager received. A report template is first
 * created and then given its content by a separate update. The substitute is registered in the
 * global service locator. The single call it records must carry the template with that content,
 * the printer name and the number passed to PrintDocument.
 */
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using Reporting.Interfaces;
using Server.Tests;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;

namespace Shared.Client.Tests;

/// <summary>
/// Prints made by the client's printing services against a real Server; the report manager, which
/// loads the template's layout from its content, records what it is handed.
/// </summary>
[Collection("server")]
public class PrintingServiceTests(ServerFixture server)
{
    [Fact]
    public async Task A_document_print_hands_the_report_manager_the_template_with_its_content()
    {
        var series = new Series { Id = Guid.NewGuid(), Code = "PR", Name = "Série PR", IsActive = true };
        var document = new Document { Id = Guid.NewGuid(), DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, SeriesId = series.Id, Number = 1, Date = DateTime.Today, Barcode = "PR-SI-1" };
        server.Seed(series, document);
        var (client, events) = await server.ConnectAsync();
        var reports = new ApiReportFileService(client, events);
        var layout = "<Report/>"u8.ToArray();
        // The template is created without content, so the content check below shows that the print
        // path reads the stored template back by its id.
        var template = await reports.AddAsync(new ReportFile { Name = "guia", ReportTypeId = "documents" });
        await reports.UpdateAsync(new ReportFile { Id = template.Id, Content = layout });
        var manager = Substitute.For<IReportManager>();
        // ServiceLocator.ServiceProvider is global state, replaced here by a provider holding only
        // the substitute, from which the print path takes its IReportManager.
        ServiceLocator.ServiceProvider = new ServiceCollection().AddSingleton(manager).BuildServiceProvider();

        await new DocumentPrintingService(new ApiCompanyService(client), new ApiDocumentService(client, events), new ApiOfflineShipmentService(client, events), reports)
            .PrintDocument(document.Id!.Value, "Zebra", template.Id, 2);

        // Assert.Single fails unless the manager saw exactly one call.
        var printed = Assert.Single(manager.ReceivedCalls()).GetArguments();
        Assert.Equal((template.Id, "Zebra", 2), (((ReportFile)printed[0]!).Id, printed[1], printed[2]));
        Assert.Equal(layout, ((ReportFile)printed[0]!).Content);
        await client.DisconnectAsync();
    }
}
