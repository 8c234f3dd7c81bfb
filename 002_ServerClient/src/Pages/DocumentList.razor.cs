/*
 * Shows the documents of one document type, chosen by the route value, as a mobile-width page with
 * a header and two tabs of cards: "Em Aberto" for open documents, marked when an active lease
 * exists, and "Histórico" for today's documents that are neither draft nor open. Initialization
 * first resolves the document type, because both document queries filter by its Id, and only then
 * loads the two lists. It also subscribes to entity events and to the layout service's text input.
 * A scanned barcode, from that input or from the settings panel, is looked up and opens the
 * document only if it belongs to this type. Dispose removes every subscription made during
 * initialization.
 */
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Blazored.LocalStorage;
using Server.Client.Services;
using Server.Client.Components;

namespace Server.Client.Pages;


/// <summary>
/// The route segment DocType is compared to DocumentType.Code in RefreshDocumentTypes, so it must
/// equal an existing type code. The markup is built by hand in BuildRenderTree rather than in a
/// .razor template.
/// </summary>
[Route("/Documents/{DocType}")]
public class DocumentList : ComponentBase, IDisposable {

    private const string GridContainerStyle = "overflow: hidden; color: #E5E7EB; background:#1F2937;";
    private const string HeaderButtonStyle = "width: 48px; height: 48px; min-width:0";
    /// <summary>
    /// SVG path markup that the open tab passes to the MudFab StartIcon parameter.
    /// </summary>
    private const string AddIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";

    /// <summary>
    /// True while OnInitializedAsync runs. During that time BuildRenderTree renders only the page
    /// title.
    /// </summary>
    private bool isLoading = false;

    [Parameter]
    public string DocType { get; set; } = string.Empty;

    private SettingsComponent? settingsComponent;
    /// <summary>
    /// Backs the open tab. Each refresh replaces the whole list instead of changing it in place.
    /// </summary>
    private List<DocumentModel> documents = [];
    /// <summary>
    /// Backs the history tab, and is also replaced whole on each refresh.
    /// </summary>
    private List<DocumentModel> previousDocuments = [];
    /// <summary>
    /// Stays null until RefreshDocumentTypes finishes. The refresh and barcode methods dereference
    /// it with ! and rely on initialization having set it.
    /// </summary>
    private DocumentType? documentType;
    /// <summary>
    /// Handles returned by EntityEventStore.RegisterHandler. Disposing them in Dispose stops the
    /// callbacks.
    /// </summary>
    private IDisposable? documentChangedRegistration;
    private IDisposable? documentLeaseChangedRegistration;

    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; } = null!;

    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    private string Title => documentType?.Description ?? "Loading";

    /// <summary>
    /// Set only by OpenSettings and CloseSettings. While true, a SettingsComponent is rendered
    /// above the tabs.
    /// </summary>
    bool isSettingsOpen = false;

    /// <summary>
    /// A null documentType yields false, because a null value matches none of the constant
    /// patterns. So the create button stays hidden until the type is loaded and is one of these
    /// four codes.
    /// </summary>
    private bool CanCreateDocument => documentType?.Code is "RM" or "EX" or "GT" or "MS";

    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, Title)));
        builder.CloseComponent();

        // Until initialization ends, only the title is output. It shows "Loading" while
        // documentType is null.
        if (isLoading || documentType == null) {
            return;
        }

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // Cabeçalho
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "Style", "color: white; background:black");

        builder.OpenElement(11, "div");
        builder.OpenComponent<MudButton>(12);
        builder.AddComponentParameter(13, "Class", "rounded-0");
        builder.AddComponentParameter(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
        builder.AddComponentParameter(15, "Style", HeaderButtonStyle);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(icon => icon.AddMarkupContent(17, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "style", "margin: auto");
        builder.OpenElement(20, "div");
        builder.AddContent(21, documentType?.Description);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(22, "div");
        builder.OpenComponent<MudButton>(23);
        builder.AddComponentParameter(24, "Class", "rounded-0");
        builder.AddComponentParameter(25, "Style", HeaderButtonStyle);
        // Passes the cascaded callback straight through, so the gear button triggers whatever
        // handler the ancestor supplied.
        builder.AddComponentParameter(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(27, "ChildContent", (RenderFragment)(icon => icon.AddMarkupContent(28, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        // Conteúdo
        builder.OpenElement(29, "div");
        builder.AddAttribute(30, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(31, "style", "overflow: hidden");

        // The settings panel reports key presses back through HandleBarcodeKeyDown. Its instance
        // is captured in settingsComponent on each render.
        if (isSettingsOpen) {
            builder.OpenComponent<SettingsComponent>(32);
            builder.AddComponentParameter(33, "OnBarcodeKeyDown", EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
            builder.AddComponentParameter(34, "OnTerminalSettingsClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddComponentReferenceCapture(35, component => settingsComponent = (SettingsComponent)component);
            builder.CloseComponent();
        }

        builder.OpenComponent<MudTabs>(36);
        builder.AddComponentParameter(37, "Style", "margin-bottom: 0");
        builder.AddComponentParameter(38, "Class", "relative d-flex flex-column flex-grow-1 overflow-hidden");
        builder.AddComponentParameter(39, "TabPanelsClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
        // Each tab's content is a method group turned into a RenderFragment. The grids therefore
        // read the current lists whenever the tabs render.
        builder.AddAttribute(40, "ChildContent", (RenderFragment)(tabs => {
            tabs.OpenComponent<MudTabPanel>(41);
            tabs.AddComponentParameter(42, "Text", "Em Aberto");
            tabs.AddComponentParameter(43, "Class", "relative d-flex flex-column flex-grow-1");
            tabs.AddComponentParameter(44, "PanelClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            tabs.AddAttribute(45, "ChildContent", (RenderFragment)RenderOpenTab);
            tabs.CloseComponent();

            tabs.OpenComponent<MudTabPanel>(46);
            tabs.AddComponentParameter(47, "Text", "Histórico");
            tabs.AddComponentParameter(48, "Class", "relative d-flex flex-column flex-grow-1");
            tabs.AddComponentParameter(49, "PanelClass", "relative d-flex flex-column flex-grow-1");
            tabs.AddAttribute(50, "ChildContent", (RenderFragment)RenderHistoryTab);
            tabs.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void RenderOpenTab(RenderTreeBuilder builder) {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "relative d-flex flex-column");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "w-100 p-2 d-flex align-center justify-center");
        builder.AddAttribute(4, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
        builder.AddMarkupContent(5, "<span><i class=\"fa-sharp fa-light fa-tag mr-1\"></i> <span>Leia Codigo Barras do Documento</span></span>");
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "relative d-flex flex-column flex-grow-1 p-3");
        builder.AddAttribute(8, "style", GridContainerStyle);
        builder.AddContent(9, RenderDocumentGrid(documents));

        // The floating add button is shown only for the types accepted by CanCreateDocument. It
        // navigates to the new-document route.
        if (CanCreateDocument) {
            builder.OpenComponent<MudFab>(10);
            builder.AddComponentParameter(11, "Color", Color.Primary);
            builder.AddComponentParameter(12, "StartIcon", AddIcon);
            builder.AddComponentParameter(13, "Style", "position:absolute; bottom:0;right:0; background-color: #4B5563");
            builder.AddComponentParameter(14, "Class", "m-3");
            builder.AddComponentParameter(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateDocument));
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    private void RenderHistoryTab(RenderTreeBuilder builder) {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "relative d-flex flex-column flex-grow-1 p-3");
        builder.AddAttribute(2, "style", GridContainerStyle);
        builder.AddContent(3, RenderDocumentGrid(previousDocuments));
        builder.CloseElement();
    }

    /// <summary>
    /// A null list renders an empty grid. The C# foreach variable is fresh on each iteration, so
    /// every nested closure keeps its own document. On small screens each card fills the row; from
    /// sm upward two cards share a row.
    /// </summary>
    private RenderFragment RenderDocumentGrid(List<DocumentModel>? items) => builder => {
        builder.OpenComponent<MudGrid>(0);
        builder.AddComponentParameter(1, "Spacing", 4);
        builder.AddComponentParameter(2, "Style", "overflow: auto");
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(grid => {
            foreach (var document in items ?? []) {
                grid.OpenComponent<MudItem>(4);
                grid.AddComponentParameter(5, "xs", 12);
                grid.AddComponentParameter(6, "sm", 6);
                grid.AddComponentParameter(7, "md", 6);
                grid.AddAttribute(8, "ChildContent", (RenderFragment)(item => {
                    item.OpenComponent<MudLink>(9);
                    item.AddComponentParameter(10, "Underline", Underline.None);
                    // Built from the route value DocType, not from documentType.Code. The relative
                    // path is resolved against the page's base URI.
                    item.AddComponentParameter(11, "Href", GetDocumentLink(DocType, document.Barcode));
                    item.AddAttribute(12, "ChildContent", (RenderFragment)(link => {
                        link.OpenComponent<DocumentCardComponent>(13);
                        link.AddComponentParameter(14, "Document", document);
                        link.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                grid.CloseComponent();
            }
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Order matters: RefreshDocuments builds filters from documentType!.Id, so the type must be
    /// loaded first. Passing a single task to WhenAll waits the same way as awaiting it directly.
    /// </summary>
    protected override async Task OnInitializedAsync() {
        isLoading = true;
        ChangeLoaderVisibility(true);

        await Task.WhenAll([RefreshDocumentTypes()]);

        await RefreshDocuments();

        // Entity change events can arrive outside the renderer's context. InvokeAsync moves the
        // refresh and re-render onto it. Both handlers are removed in Dispose.
        documentChangedRegistration = EntityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>((e) => {
            _ = InvokeAsync(async () => {
                await RefreshDocuments();
                StateHasChanged();
            });
        });

        // This handler passes forceRefresh as true, so RefreshDocuments itself calls
        // StateHasChanged once both lists have been reloaded.
        documentLeaseChangedRegistration = EntityEventStore.RegisterHandler<DocumentLeaseChangedEvent>((e) => {
            _ = InvokeAsync(() => RefreshDocuments(true));
        });

        // Text entered through the layout is treated as a barcode. The handler is removed in
        // Dispose.
        LayoutService.OnTextInputAction += HandleTextInputAction;

        isLoading = false;
        ChangeLoaderVisibility(false);
    }

    /// <summary>
    /// The event delegate takes a string and returns nothing, so the handler is async void and the
    /// layout service cannot await it.
    /// </summary>
    private async void HandleTextInputAction(string text) {
        await ProcessBarcode(text);
    }

    /// <summary>
    /// For example, docType "RM" and barcode "123" give "Documents/RM/123".
    /// </summary>
    private string GetDocumentLink(string docType, string barcode) {
        return $"Documents/{docType}/{barcode}";
    }

    protected async Task RefreshDocumentTypes() {
        var allDocumentTypes = await DocumentTypeService.GetAllAsync();

        // First throws InvalidOperationException when no type code equals DocType. The exception
        // then leaves OnInitializedAsync before any document is loaded.
        documentType = allDocumentTypes.First(dt => dt.Code == DocType);
    }

    /// <summary>
    /// Runs both queries concurrently; each one assigns its own field. Only callers that do not
    /// call StateHasChanged themselves need forceRefresh.
    /// </summary>
    protected async Task RefreshDocuments(bool forceRefresh = false) {
        await Task.WhenAll([RefreshOpenDocuments(), RefreshPreviousDocuments()]);

        if (forceRefresh) {
            StateHasChanged();
        }
    }

    /// <summary>
    /// Loads the documents of this type whose status is Open. Each one is marked locked when an
    /// active lease refers to it.
    /// </summary>
    protected async Task RefreshOpenDocuments() {
        var openStatus = DocumentStatus.OpenId;

        var filter = new DocumentFilter {
            DocumentTypeId = documentType!.Id!.Value,
            DocumentStatusIds = [openStatus]
        };

        var docs = await DocumentService.GetAllAsync(filter: filter, includes: DocumentUtil.PdaListIncludes);

        // Carregar locks
        var documentLeases = await DocumentLeaseStore.GetActiveAsync();

        // Ordena por data de criação e converte para model
        docs = [.. docs.OrderByDescending(d => d.CreatedAt)];

        // For each document the lease list is scanned linearly. With 20 documents and 5 leases
        // that makes up to 100 comparisons. document!.Id!.Value throws if a returned document has
        // no Id.
        documents = [.. docs.Select(document => {
            var docModel = new DocumentModel(document);

            if (documentLeases.FirstOrDefault(dl => dl.DocumentId == document!.Id!.Value) != null) {
                docModel.IsLocked = true;
            }

            return docModel;
        })];
    }

    /// <summary>
    /// The history holds documents of this type for DateTime.Today, which is local midnight, with
    /// Draft and Open statuses excluded. No lease check is done here.
    /// </summary>
    protected async Task RefreshPreviousDocuments() {
        var filter = new DocumentFilter {
            DocumentTypeId = documentType!.Id!.Value,
            Date = DateTime.Today,
            ExcludedDocumentStatusIds = [DocumentStatus.DraftId, DocumentStatus.OpenId]
        };

        var docs = await DocumentService.GetAllAsync(filter: filter, includes: DocumentUtil.PdaListIncludes);

        // Ordena por data de criação e converte para model
        previousDocuments = [.. docs
            .OrderByDescending(d => d.CreatedAt)
            .Select(d => new DocumentModel(d))];
    }

    /// <summary>
    /// StateHasChanged is needed so the settings panel appears at once.
    /// </summary>
    protected void OpenSettings() {
        isSettingsOpen = true;
        StateHasChanged();
    }

    /// <summary>
    /// Also called before a barcode is processed, so the panel closes before navigation or the
    /// error snackbar.
    /// </summary>
    protected void CloseSettings() {
        isSettingsOpen = false;
        StateHasChanged();
    }

    /// <summary>
    /// Only Enter acts. Both Code and Key are checked, so the Enter key is detected whichever of
    /// the two properties reports it. Any other key is ignored.
    /// </summary>
    private async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters) {
        var (e, barcodeValue) = parameters;
        if (e.Code == "Enter" || e.Key == "Enter") {
            CloseSettings();
            await ProcessBarcode(barcodeValue);
        }
        await Task.CompletedTask;
    }

    /// <summary>
    /// An unknown barcode, or a document of another type, shows an error snackbar and stays on the
    /// page. Otherwise it navigates client-side (no forced reload) to the scan-terminal route,
    /// using this type's code and the barcode stored on the found document.
    /// </summary>
    protected async Task ProcessBarcode(string barcodeText) {
        var document = await DocumentService.FindByBarcodeAsync(barcodeText);

        if (document == null || document.DocumentTypeCode != documentType!.Code) {
            Snackbar.Add("Documento não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return;
        }
        NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/{document.Barcode}", false);
    }

    /// <summary>
    /// The services below are filled in by the component's dependency injection before
    /// initialization runs.
    /// </summary>
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private LayoutService LayoutService { get; set; } = null!;
    [Inject] private IEntityEventStore EntityEventStore { get; set; } = null!;
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; } = null!;
    [Inject] private IDocumentStatusService DocumentStatusService { get; set; } = null!;
    [Inject] private IDocumentService DocumentService { get; set; } = null!;
    [Inject] private IDocumentLeaseStore DocumentLeaseStore { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;

    private void GoHome() {
        NavigationManager.NavigateTo("/scan-terminal", false);
    }

    /// <summary>
    /// Returns early while the type is not loaded. The route uses the type code and the literal
    /// segment "new".
    /// </summary>
    private void CreateDocument() {
        if (documentType == null) {
            return;
        }
        NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/new", false);
    }

    /// <summary>
    /// Same navigation as CreateDocument, with the query flag fromRF=true added.
    /// </summary>
    private void CreateFromRF() {
        if (documentType == null) {
            return;
        }
        NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/new?fromRF=true", false);
    }

    /// <summary>
    /// Null-conditional calls cover the case where initialization stopped before the registrations
    /// were assigned.
    /// </summary>
    public void Dispose() {
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        documentChangedRegistration?.Dispose();
        documentLeaseChangedRegistration?.Dispose();
    }
}
