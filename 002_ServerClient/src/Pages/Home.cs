/*
 * Home page built by hand with RenderTreeBuilder: it shows a dark header with a settings button
 * and a grid of operation cards, each linking to a route and showing a count. On initialization it
 * shows the shared loader, fetches every count concurrently through the injected services, and
 * then hides the loader. Each refresh method writes only its own count field, and BuildRenderTree
 * reads those fields. While the fetch runs, the page renders only its title.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Interfaces;

namespace Server.Client.Pages;

[Route("/")]
public class Home : ComponentBase
{
    /// <summary>
    /// Supplied by an ancestor under this cascade name. It is called with true before the counts
    /// load and with false afterwards, so the ancestor's loader covers the whole fetch.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; }
    [CascadingParameter(Name = "OnTerminalSettingsClick")] public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    [Inject] private ISnackbar snackbar { get; set; }
    [Inject] private IProductionRunService ProductionRunService { get; set; }
    [Inject] private IDialogService DialogService { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private ITerminalService terminalService { get; set; }
    [Inject] private IOfflineShipmentService OfflineShipmentService { get; set; }
    [Inject] private IDocumentStatusService DocumentStatusService { get; set; }
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; }
    [Inject] private IDocumentService DocumentService { get; set; }
    [Inject] private IDiagnosticsService DiagnosticsService { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }

    /// <summary>
    /// Set to true at the start of OnInitializedAsync and cleared only after every count request
    /// has settled. While it is true, BuildRenderTree emits nothing but the page title.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Each count field is assigned by exactly one Refresh method. A request that fails leaves its
    /// field at its previous value, which is 0 on the first load.
    /// </summary>
    private int numInTransitGTs;
    private int numOpenGTs;
    private int numRMs;
    private int numEXs;
    private int numMSs;
    private int numPRs;
    private int numOEs;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(2, "Home")));
        builder.CloseComponent();

        // The early return comes after the title component is closed and before any div is opened,
        // so every open element and component still has a matching close.
        if (isLoading)
            return;

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "Style", "color: white; background:black");
        builder.AddMarkupContent(11, "<div style=\"width: 48px;\"></div>");
        builder.AddMarkupContent(12, "<div style=\"margin: auto\"><div>Operações Disponíveis</div></div>");

        builder.OpenElement(13, "div");
        builder.OpenComponent<MudButton>(14);
        builder.AddComponentParameter(15, "Class", "rounded-0");
        builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
        // Clicks on the gear button are forwarded to the callback cascaded under the name
        // OnTerminalSettingsClick.
        builder.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(18, "ChildContent", (RenderFragment)(buttonBuilder =>
            buttonBuilder.AddMarkupContent(19, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "relative d-flex flex-column flex-grow-1 p-3");
        builder.AddAttribute(22, "style", "overflow: auto; color: #E5E7EB; background:#1F2937;");

        builder.OpenComponent<MudGrid>(23);
        builder.AddComponentParameter(24, "Spacing", 4);
        // Sequence numbers 26 to 32 are distinct literals for the seven cards. Each card's inner
        // numbering is scoped by the region opened in RenderOperationCard.
        builder.AddAttribute(25, "ChildContent", (RenderFragment)(gridBuilder =>
        {
            // The Transport card shows GT documents in the in-transit status, while the
            // Documents/GT card below shows GT documents in the open status.
            RenderOperationCard(gridBuilder, 26, "Transport", "Recebimentos de Transporte", "fa-truck", numInTransitGTs);
            RenderOperationCard(gridBuilder, 27, "Documents/RM", "Recepções de Mercadoria", "fa-boxes-stacked", numRMs);
            RenderOperationCard(gridBuilder, 28, "Documents/GT", "Guias de Transporte", "fa-clipboard-list", numOpenGTs);
            RenderOperationCard(gridBuilder, 29, "Documents/MS", "Movimentos Internos", "fa-arrow-right-arrow-left", numMSs);
            RenderOperationCard(gridBuilder, 30, "ProductionRuns", "Produções", "fa-industry", numPRs);
            RenderOperationCard(gridBuilder, 31, "Documents/EX", "Expedições", "fa-square-this-way-up", numEXs);
            RenderOperationCard(gridBuilder, 32, "offline-shipments", "Expedições Offline", "fa-square-this-way-up", numOEs);
        }));
        builder.CloseComponent();

        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders one grid item that wraps a link around an OperationCardComponent, which receives the
    /// name, icon and count. Called once per card from inside the grid's child content.
    /// </summary>
    private static void RenderOperationCard(RenderTreeBuilder builder, int sequence, string href, string name, string icon, int count)
    {
        // OpenRegion gives this card its own sequence-number scope. Every card can therefore reuse
        // sequences 0 to 14 without colliding in Blazor's render-tree diff, keyed by the caller's
        // sequence.
        builder.OpenRegion(sequence);

        builder.OpenComponent<MudItem>(0);
        // MudGrid rows have 12 columns, so a span of 6 at xs and sm places two cards per row. A
        // span of 4 at md and above places three per row.
        builder.AddComponentParameter(1, "xs", 6);
        builder.AddComponentParameter(2, "sm", 6);
        builder.AddComponentParameter(3, "md", 4);
        builder.AddComponentParameter(4, "Class", "d-flex flex-grow-1");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(itemBuilder =>
        {
            itemBuilder.OpenComponent<MudLink>(6);
            itemBuilder.AddComponentParameter(7, "Underline", Underline.None);
            itemBuilder.AddComponentParameter(8, "Href", href);
            itemBuilder.AddComponentParameter(9, "Class", "d-flex flex-grow-1");
            itemBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(linkBuilder =>
            {
                linkBuilder.OpenComponent<OperationCardComponent>(11);
                linkBuilder.AddComponentParameter(12, "Name", name);
                linkBuilder.AddComponentParameter(13, "Icon", icon);
                linkBuilder.AddComponentParameter(14, "Count", count);
                linkBuilder.CloseComponent();
            }));
            itemBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseRegion();
    }

    protected override bool ShouldRender()
    {
        return base.ShouldRender();
    }

    protected override async Task OnInitializedAsync()
    {
        isLoading = true;
        // The loader is shown before the first await, so it is visible for the whole time the
        // counts are being fetched.
        ChangeLoaderVisibility.Invoke(true);
        try
        {
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            // Any exception from the concurrent refresh is shown as an error snackbar with its
            // message. Execution then continues to hide the loader, so the page still renders with
            // whatever counts did arrive.
            snackbar.Add(ex.Message, Severity.Error);
        }

        // The loader is hidden and isLoading is cleared only after every count request has finished.
        // Blazor re-renders once this method returns.
        Console.WriteLine("Home.OnInitializedAsync - Setting IsLoading=false");
        ChangeLoaderVisibility.Invoke(false);
        isLoading = false;
    }

    public async Task RefreshDataAsync()
    {
        // All seven counts are requested concurrently, and the call completes only when every
        // request has finished. If any request throws, the await rethrows, and OnInitializedAsync
        // reports the error before hiding the loader and resetting isLoading.
        await Task.WhenAll(
            RefreshOpenGTs(),
            RefreshInTransitGTs(),
            RefreshRMs(),
            RefreshMSs(),
            RefreshPRs(),
            RefreshEXs(),
            RefreshOEs()
        );
    }

    protected async Task RefreshOpenGTs()
    {
        // Counts documents whose type id is GTId and whose status is among the listed ids, here
        // only OpenId.
        var filter = new DocumentFilter
        { 
            DocumentTypeId = DocumentType.GTId,
            DocumentStatusIds = [DocumentStatus.OpenId]
        };

        numOpenGTs = await DocumentService.GetCountAsync(filter);
    }

    protected async Task RefreshInTransitGTs()
    {
        var filter = new DocumentFilter
        { 
            DocumentTypeId = DocumentType.GTId,
            DocumentStatusIds = [DocumentStatus.InTransitId]
        };

        // The same GT type as RefreshOpenGTs but filtered to the in-transit status. This fills the
        // count used by the Transport card.
        numInTransitGTs = await DocumentService.GetCountAsync(filter);
    }

    protected async Task RefreshRMs()
    {
        var filter = new DocumentFilter
        { 
            DocumentTypeId = DocumentType.RMId,
            DocumentStatusIds = [DocumentStatus.OpenId]
        };

        numRMs = await DocumentService.GetCountAsync(filter);
    }
    
    protected async Task RefreshMSs()
    {
        var filter = new DocumentFilter
        { 
            DocumentTypeId = DocumentType.MSId,
            DocumentStatusIds = [DocumentStatus.OpenId]
        };

        numMSs = await DocumentService.GetCountAsync(filter);
    }

    protected async Task RefreshPRs()
    {
        // Unfinished production runs are grouped by EggGraderId, and the count is the number of
        // distinct ids, not the number of runs. For example, three unfinished runs on graders 1, 1
        // and 2 form two groups, so numPRs is 2.
        var gradingPoints = (await ProductionRunService.GetUnfinishedAsync()).GroupBy(pr => pr.EggGraderId).ToList();
        numPRs = gradingPoints.Count();
    }

    protected async Task RefreshEXs()
    {
        var filter = new DocumentFilter
        { 
            DocumentTypeId = DocumentType.EXId,
            DocumentStatusIds = [DocumentStatus.OpenId]
        };

        numEXs = await DocumentService.GetCountAsync(filter);
    }

    protected async Task RefreshOEs()
    {
        // Offline shipments are filtered by status code through their own service, unlike the
        // document counts, which filter by status id.
        var filter = new OfflineShipmentFilter
        { 
            OfflineShipmentStatusCodes = [OfflineShipmentStatusCode.Open]
        };

        numOEs = await OfflineShipmentService.GetCountAsync(filter);
    }
}
