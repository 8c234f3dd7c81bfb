/*
 * Blazor page for a scan terminal that opens one warehouse document by barcode, shows its lines
 * and lets the user add, pack, print and change the document's status. Initialisation loads
 * reference data first and then the document. It then either leases the document to this terminal,
 * renewing the lease on a timer and on reconnect, or, when another lease already exists, opens
 * read-only and reloads on update events. Scanned text from LayoutService goes to an open detail
 * dialog or through ProcessBarcodeAsync into LoadProductAsync, which builds allocations in the
 * in-memory model. Nothing reaches the server until SaveAsync clones, validates and saves the
 * model; callers then reload by id and may print labels or the document.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Text;
using CloneExtensions;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Client.Services;
using Shared.Common.Diagnostics;
using Shared.Common.Dtos;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.DI;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Pages;

/// <summary>
/// The page is routed by document type code and document barcode; OnInitializedAsync leaves through
/// GoBack when either value is empty.
/// </summary>
[Route("/Documents/{DocTypeCode}/{Barcode}")]
public class DocumentEdit : ComponentBase, IAsyncDisposable
{
    /// <summary>
    /// Raw style block emitted at the top of every render, including while loading, so menus opened
    /// from this page get the dark list background, spacing and uppercase centred item text. It
    /// targets MudBlazor's global menu classes, so it also applies to any other menu on screen
    /// while the page is shown.
    /// </summary>
    private const string MenuStyles = """
        <style>
            .mud-menu-list {
                padding: 0 10px;
                background: #1F2937;
            }

            .mud-menu-item {
                margin: 10px 0;
            }

            .mud-menu-item-text {
                text-transform: uppercase;
                text-align: center;
                font-size: .875rem;
            }

        </style>
        """;

    /// <summary>
    /// Markup fragments reused by BuildRenderTree. They are added as markup, not text, so they must
    /// stay valid HTML; DropDownIcon is SVG path content handed to MudMenu's Icon parameter.
    /// </summary>
    private const string WarehouseIcon = "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ";
    private const string DropDownIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7 10l5 5 5-5z\"/>";
    private const string ToolbarButtonStyle = "background: #4B5563; color: #E5E7EB !important; height: 35px; min-width: 35px";
    /// <summary>
    /// MenuItemStyle is this tail after a fixed grey background. The save menu instead puts a
    /// status colour in front of the tail, for example "background: " +
    /// finishedDocumentStatus.Color + MenuItemStyleTail, so every item shares size, text colour and
    /// uppercase while only the background differs.
    /// </summary>
    private const string MenuItemStyleTail = "; color: #E5E7EB !important; height: 35px; min-width: 35px; text-transform: uppercase";
    private const string MenuItemStyle = "background: #4B5563" + MenuItemStyleTail;

    /// <summary>
    /// The injector sets these properties before OnInitializedAsync runs; default! only satisfies
    /// nullable analysis, so none of them can be read before the first lifecycle method.
    /// </summary>
    [Inject]
    private BarcodeProcessor BarcodeProcessor { get; set; } = default!;

    [Inject]
    private ITerminalService TerminalService { get; set; } = default!;

    [Inject]
    private ISnackbar Snackbar { get; set; } = default!;

    [Inject]
    private ISupplierService SupplierService { get; set; } = default!;
    [Inject]
    private ISeriesService SeriesService { get; set; } = default!;
    [Inject]
    private ISequenceCounterService SequenceCounterService { get; set; } = default!;
    [Inject]
    private IProductService ProductService { get; set; } = default!;
    [Inject]
    private IPackSpecProductService PackSpecProductService { get; set; } = default!;
    [Inject]
    private IPackSpecService PackSpecService { get; set; } = default!;
    [Inject]
    private ILotTypeService LotTypeService { get; set; } = default!;
    [Inject]
    private ILotService LotService { get; set; } = default!;
    [Inject]
    private LayoutService LayoutService { get; set; } = default!;
    [Inject]
    private IInventoryService InventoryService { get; set; } = default!;
    [Inject]
    private IHandlingUnitTypeService HandlingUnitTypeService { get; set; } = default!;
    [Inject]
    private IHandlingUnitService HandlingUnitService { get; set; } = default!;
    [Inject]
    private IDocumentTypeService DocumentTypeService { get; set; } = default!;
    [Inject]
    private IDocumentStatusService DocumentStatusService { get; set; } = default!;
    [Inject]
    private IEntityEventStore EntityEventStore { get; set; } = default!;
    [Inject]
    private IDocumentLeaseStore DocumentLeaseStore { get; set; } = default!;
    [Inject]
    private IDocumentService DocumentService { get; set; } = default!;
    [Inject]
    private IDialogService DialogService { get; set; } = default!;
    [Inject]
    private IDiagnosticsService DiagnosticsService { get; set; } = default!;
    [Inject]
    private ICompanyService CompanyService { get; set; } = default!;
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    [Inject]
    private ApiPrintServerService ApiPrintServerService { get; set; } = default!;

    /// <summary>
    /// Shared by ValidateHeader and ValidateLines. SaveAsync runs the header check before it stamps
    /// allocation locations and the line check after, so line rules see the stamped locations.
    /// </summary>
    private DocumentValidator _documentValidator = new();

    [Parameter]
    public string DocTypeCode { get; set; } = string.Empty;

    [Parameter]
    public string Barcode { get; set; } = string.Empty;

    /// <summary>
    /// Bound from the query string.
    /// </summary>
    [Parameter, SupplyParameterFromQuery]
    public bool fromRF { get; set; }

    /// <summary>
    /// Cascading parameter used to request that the host show or hide the loader overlay.
    /// </summary>
    [CascadingParameter(Name = nameof(ChangeLoaderVisibility))]
    public Action<bool> ChangeLoaderVisibility { get; set; } = default!;

    /// <summary>
    /// Cascading parameter containing the RF settings click event callback.
    /// </summary>
    [CascadingParameter(Name = nameof(OnTerminalSettingsClick))]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
    /// <summary>
    /// Cascading parameter providing the current terminal configuration for this session.
    /// </summary>
    [CascadingParameter(Name = nameof(CurrentTerminal))]
    public required TerminalModel CurrentTerminal { get; set; }

    /// <summary>
    /// Tab title comes straight from the route barcode, so it is available while the document is
    /// still loading.
    /// </summary>
    private string Title => Barcode;

    /// <summary>
    /// Working copy of the document that is shown and edited. LoadDocumentAsyncCore replaces the
    /// whole instance on each load. Line and allocation models held across an await, including
    /// selectedLine, which a load does not reset, can therefore belong to an earlier instance after
    /// a save and reload.
    /// </summary>
    private DocumentModel documentModel = new DocumentModel();
    private int LineCount => documentModel?.DocumentLines?.Count() ?? 0;

    /// <summary>
    /// Loaded once during initialisation and passed to DocumentUtil whenever a handling unit is
    /// created.
    /// </summary>
    private Company? _company;

    /// <summary>
    /// Lease renewal timer; created only in edit mode and disposed in DisposeAsync.
    /// </summary>
    private Timer? _timer;
    /// <summary>
    /// Event store subscriptions. The document update handler exists only in view mode; the
    /// supplier handler is registered in both modes. DisposeAsync disposes both.
    /// </summary>
    private IDisposable? _documentUpdatedRegistration;
    private IDisposable? _suppliersChangedRegistration;
    /// <summary>
    /// Flag holding 0 or 1 that Interlocked guards so only one barcode is processed at a time. It
    /// is an int because Interlocked.Exchange has no bool overload.
    /// </summary>
    private int _isProcessingBarcode;

    /// <summary>
    /// While true, BuildRenderTree stops after the title. This keeps members that read DocumentType
    /// and the status fields without null checks from running before OnInitializedAsync has set
    /// them.
    /// </summary>
    private bool isLoading = false;

    private bool DocIsNull => documentModel == null;

    /// <summary>
    /// Document type whose code matches the route, set by RefreshDocumentTypes. ShowSaveAndClose,
    /// ShowSaveAndTransit, the print menu and the print methods dereference it directly and depend
    /// on the loading guard.
    /// </summary>
    private DocumentType? DocumentType;

    private List<EggProductionSystem> EggProductionSystems = new();
    /// <summary>
    /// Highlighted line. It drives the delete button, OperationDescription, TrySetLot and the lot
    /// branch of barcode processing. It changes only through SelectDocumentLine.
    /// </summary>
    private DocumentLineModel? selectedLine;
    private List<LotType> LotTypes = new();
    /// <summary>
    /// Statuses looked up by code in RefreshDocumentStatuses. Three are passed to SaveAsync to
    /// change status, and the finished and in-transit ones also colour their save menu items.
    /// </summary>
    private DocumentStatus canceledDocumentStatus;
    private DocumentStatus finishedDocumentStatus;
    private DocumentStatus openDocumentStatus;
    private DocumentStatus inTransitDocumentStatus;

    /// <summary>
    /// An existing document, one with an Id, shows the type description and barcode; otherwise the
    /// header shows a create caption with the type description.
    /// </summary>
    private string DocumentTitle
    {
        get
        {
            if (documentModel.Id.HasValue)
            {
                return $"{DocumentType?.Description} {Barcode}";
            }
            else
            {
                return $"Criar {DocumentType?.Description}";
            }
        }
    }

    /// <summary>
    /// Finishing is offered only for open or draft documents, and never for type code GT, which
    /// gets the in-transit item through ShowSaveAndTransit instead.
    /// </summary>
    private bool ShowSaveAndClose
    {
        get
        {
            if (DocumentType.Code == "GT")
            {
                return false;
            }
            return documentModel.DocumentStatus?.Code == "open" || documentModel.DocumentStatus?.Code == "draft";
        }
    }

    /// <summary>
    /// Cancelling needs a saved document (Id set) whose status is open or draft.
    /// </summary>
    private bool ShowCancelDocument => documentModel.Id.HasValue && (documentModel.DocumentStatus?.Code == "open" || documentModel.DocumentStatus?.Code == "draft");

    private bool ShowSaveAndTransit => DocumentType.Code == "GT";

    private List<HandlingUnit> HandlingUnits = new();

    /// <summary>
    /// Pallet type used for every handling unit this page creates; RefreshHandlingUnitTypes finds
    /// it by HandlingUnitType.PalletCode.
    /// </summary>
    private HandlingUnitType? _palletHandlingUnitType = null;

    /// <summary>
    /// Read-only when the model is locked or its status is anything but open; a null status counts
    /// as editable. In view mode the add, pack, delete and save controls are not rendered, scanned
    /// text is ignored and line components get IsViewMode.
    /// </summary>
    private bool isViewMode => documentModel.IsLocked || (documentModel.DocumentStatus != null && documentModel.DocumentStatus.Code != "open");
    /// <summary>
    /// When true, LoadProductAsync does not create a blank lot, and a box QR scan whose lot is not
    /// found goes to CreateOfflineProductionLot instead of showing an error.
    /// </summary>
    private bool _offlineMode { get; set; } = false;

    /// <summary>
    /// Lease this terminal holds while editing. It is null in view mode or after a renewal returned
    /// null, and RenewDocumentLease acquires a new one whenever it is null.
    /// </summary>
    DocumentLease? documentLease;

    /// <summary>
    /// Set by an open allocation detail dialog through RegisterTextInputHandler. While set,
    /// HandleTextInputAction sends scanned text to the dialog instead of processing it here;
    /// ShowDocumentLineAllocationDetailDialog clears it when the dialog closes.
    /// </summary>
    private Func<string, Task>? _dialogTextInputHandler;

    /// <summary>
    /// Prompt shown above the line list. It starts as a product prompt and becomes
    /// product-or-volume for internal, external and outgoing types. When the selected line's
    /// product is lot-tracked it asks for the lot instead. It is empty until the model has a
    /// document type.
    /// </summary>
    private string OperationDescription
    {
        get
        {
            if (documentModel.DocumentType is null)
            {
                return string.Empty;
            }

            string description = "Leia Código do Produto";

            if (documentModel.DocumentType.OperationType == OperationType.Internal ||
                documentModel.DocumentType.OperationType == OperationType.External ||
                documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                description = "Leia Código do Produto/Volume";
            }

            if (selectedLine == null)
            {
                return description;
            }

            if (selectedLine.Product.StockTrackingType.Code == "lot")
            {
                return "Leia Lote do Produto";
            }

            return description;
        }
    }

    /// <summary>
    /// Markup is built by hand with RenderTreeBuilder. Blazor diffs on the hard-coded sequence
    /// numbers, so each must stay unique and constant for its source position; numbers inside
    /// lambdas belong to their own fragment. New elements need unused numbers rather than
    /// renumbering. A loop reuses the same numbers on each pass, which is the normal pattern.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, MenuStyles);

        builder.OpenComponent<PageTitle>(1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(title => title.AddContent(3, Title)));
        builder.CloseComponent();

        // While loading, only the style block and the title are produced, so nothing below touches
        // DocumentType or the status fields before they are set.
        if (isLoading)
        {
            return;
        }

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "d-flex flex-column");
        builder.AddAttribute(8, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex");
        builder.AddAttribute(11, "Style", "color: white; background:black");

        builder.OpenElement(12, "div");
        builder.OpenComponent<MudButton>(13);
        builder.AddComponentParameter(14, "Class", "rounded-0");
        builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(18, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "d-flex flex-grow-1 px-1 flex-column");
        builder.AddAttribute(21, "style", "font-size: 11px; overflow: hidden;");
        builder.OpenElement(22, "div");
        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "style", "text-align: center; color: white; font-weight: bold; font-style: italic;");
        builder.AddContent(25, DocumentTitle);
        builder.CloseElement();
        builder.CloseElement();

        // The summary depends on the operation type. Internal and external show origin and
        // destination warehouses, incoming shows supplier and destination, and outgoing shows
        // origin and customer. Any other type leaves the block empty.
        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "style", "overflow: hidden; text-overflow: ellipsis; color: #E5E7EB;");
        var operationType = documentModel.DocumentType?.OperationType;
        if (operationType == OperationType.External || operationType == OperationType.Internal)
        {
            builder.OpenElement(28, "div");
            builder.AddMarkupContent(29, WarehouseIcon);
            builder.AddContent(30, documentModel?.OriginLocation?.Name);
            builder.CloseElement();
            builder.OpenElement(31, "div");
            builder.AddMarkupContent(32, WarehouseIcon);
            builder.AddContent(33, documentModel?.DestinationLocation?.Name);
            builder.CloseElement();
        }
        else if (operationType == OperationType.Incoming)
        {
            builder.OpenElement(34, "span");
            builder.AddAttribute(35, "style", "white-space: nowrap; width: 100%;");
            builder.AddMarkupContent(36, "<i class=\"fa-sharp fa-light fa-truck-field mr-1\"></i> ");
            builder.AddContent(37, documentModel?.Supplier?.Name);
            builder.CloseElement();
            builder.OpenElement(38, "div");
            builder.AddMarkupContent(39, WarehouseIcon);
            builder.AddContent(40, documentModel?.DestinationLocation?.Name);
            builder.CloseElement();
        }
        else if (operationType == OperationType.Outgoing)
        {
            builder.OpenElement(41, "div");
            builder.AddMarkupContent(42, WarehouseIcon);
            builder.AddContent(43, documentModel?.OriginLocation?.Name);
            builder.CloseElement();
            builder.OpenElement(44, "div");
            builder.AddMarkupContent(45, "<i class=\"fa-sharp fa-light fa-user mr-1\"></i> ");
            builder.AddContent(46, documentModel?.Customer?.Name);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(47, "div");
        builder.OpenComponent<MudButton>(48);
        builder.AddComponentParameter(49, "Class", "rounded-0");
        builder.AddComponentParameter(50, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddComponentParameter(51, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(52, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(53, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(54, "div");
        builder.AddAttribute(55, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(56, "style", "overflow: hidden");

        builder.OpenElement(57, "div");
        builder.AddAttribute(58, "class", "relative d-flex flex-column");
        builder.OpenElement(59, "div");
        builder.AddAttribute(60, "class", "w-100 p-2 d-flex align-center justify-center");
        builder.AddAttribute(61, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
        builder.OpenElement(62, "span");
        builder.AddMarkupContent(63, "<i class=\"fa-sharp fa-light fa-tag mr-1\"></i> ");
        builder.OpenElement(64, "span");
        builder.AddContent(65, OperationDescription);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(66, "div");
        builder.AddAttribute(67, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(68, "style", " overflow: auto");
        builder.OpenElement(69, "div");
        builder.AddAttribute(70, "class", "p-1 d-flex flex-column flex-grow-1");
        builder.AddAttribute(71, "style", "background-color: " + Colors.Gray.Lighten3 + ";");
        // One DocumentLineComponent per line, with callbacks back into this page for deleted,
        // added, duplicated and edited allocations. A click selects the line; the lambda captures
        // the foreach variable, which is fresh on each pass, so each component selects its own
        // line.
        if (documentModel != null)
        {
            foreach (var documentLine in documentModel.DocumentLines)
            {
                builder.OpenComponent<DocumentLineComponent>(72);
                builder.AddComponentParameter(73, "OperationType", documentModel.DocumentType.OperationType);
                builder.AddComponentParameter(74, "DocumentLine", documentLine);
                builder.AddComponentParameter(75, "OnDocumentLineAllocationDeleted", new Action<DocumentLineModel>(HandleDocumentLineAllocationDeleted));
                builder.AddComponentParameter(76, "OnAddDocumentLineAllocationClick", EventCallback.Factory.Create<DocumentLineModel>(this, HandleAddDocumentLineAllocationClick));
                builder.AddComponentParameter(77, "OnDuplicateDocumentLineAllocationClick", EventCallback.Factory.Create<(DocumentLineModel, DocumentLineAllocationModel)>(this, HandleDuplicateDocumentLineAllocationClick));
                builder.AddComponentParameter(78, "OnEditDocumentLineAllocationClick", EventCallback.Factory.Create<(DocumentLineModel, DocumentLineAllocationModel)>(this, HandleEditDocumentLineAllocationClick));
                builder.AddComponentParameter(79, "IsSelected", selectedLine == documentLine);
                builder.AddComponentParameter(80, "IsViewMode", isViewMode);
                builder.AddComponentParameter(81, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => HandleLineClick(documentLine)));
                builder.CloseComponent();
            }
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(82, "div");
        builder.AddAttribute(83, "class", "d-flex justify-content-between p-1");
        builder.AddAttribute(84, "style", "color: #E5E7EB; background:#1F2937;");

        builder.OpenElement(85, "div");
        // Editing buttons exist only outside view mode. Delete is disabled with no selection or
        // when the selected line has an ordered quantity; DeleteSelectedDocumentLine repeats both
        // checks.
        if (!isViewMode)
        {
            builder.OpenComponent<MudButton>(86);
            builder.AddComponentParameter(87, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddProduct));
            builder.AddComponentParameter(88, "Style", ToolbarButtonStyle);
            builder.AddComponentParameter(89, "Class", "rounded-0");
            builder.AddAttribute(90, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(91, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(92);
            builder.AddComponentParameter(93, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PackLines));
            builder.AddComponentParameter(94, "Style", ToolbarButtonStyle);
            builder.AddComponentParameter(95, "Class", "rounded-0");
            builder.AddAttribute(96, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(97, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i>")));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(98);
            // Lines with an ordered quantity cannot be deleted, only lines added beyond the order.
            builder.AddComponentParameter(99, "Disabled", selectedLine == null || selectedLine.OrderedQuantity > 0);
            builder.AddComponentParameter(100, "Variant", Variant.Filled);
            builder.AddComponentParameter(101, "Size", Size.Small);
            builder.AddComponentParameter(102, "Style", "min-width: 35px; height: 35px; background-color: #a50d0d !important; color: #E5E7EB !important;");
            builder.AddComponentParameter(103, "Class", "p-1 ml-3 rounded-0");
            builder.AddComponentParameter(104, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => DeleteSelectedDocumentLine()));
            builder.AddAttribute(105, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(106, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
            builder.CloseComponent();
        }
        builder.CloseElement();

        builder.OpenElement(107, "div");

        builder.OpenComponent<MudButtonGroup>(108);
        builder.AddComponentParameter(109, "Class", "ml-3");
        builder.AddAttribute(110, "ChildContent", (RenderFragment)(group =>
        {
            group.OpenComponent<MudButton>(111);
            group.AddComponentParameter(112, "Style", ToolbarButtonStyle);
            group.AddComponentParameter(113, "Class", "rounded-0");
            group.AddAttribute(114, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(115, "<i class=\"fa-sharp fa-light fa-print\"></i>")));
            group.CloseComponent();

            group.OpenComponent<MudMenu>(116);
            group.AddComponentParameter(117, "Class", "rounded-0");
            group.AddComponentParameter(118, "Style", ToolbarButtonStyle);
            group.AddComponentParameter(119, "Icon", DropDownIcon);
            group.AddAttribute(120, "ChildContent", (RenderFragment)(menu =>
            {
                // The document print item appears for type codes EX and GT and reads
                // documentModel.Id with !, so it expects a saved document. TryPrintDocument then
                // prints only for outgoing and external operation types. The label items appear
                // for incoming and outgoing types.
                if (documentModel?.DocumentType?.Code == "EX" || documentModel?.DocumentType?.Code == "GT")
                {
                    menu.OpenComponent<MudMenuItem>(121);
                    menu.AddComponentParameter(122, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintDocument(documentModel.Id!.Value)));
                    menu.AddComponentParameter(123, "Class", "rounded-0");
                    menu.AddComponentParameter(124, "Style", MenuItemStyle);
                    menu.AddAttribute(125, "ChildContent", (RenderFragment)(item => item.AddContent(126, "Documento")));
                    menu.CloseComponent();
                }

                if (DocumentType.OperationType == OperationType.Incoming || DocumentType.OperationType == OperationType.Outgoing)
                {
                    menu.OpenComponent<MudMenuItem>(127);
                    // Passing null prints labels for the whole document rather than one unit.
                    menu.AddComponentParameter(128, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintHandlingUnit(null)));
                    menu.AddComponentParameter(129, "Class", "rounded-0");
                    menu.AddComponentParameter(130, "Style", MenuItemStyle);
                    menu.AddAttribute(131, "ChildContent", (RenderFragment)(item => item.AddContent(132, "Todas as Etiquetas")));
                    menu.CloseComponent();

                    menu.OpenComponent<MudMenuItem>(133);
                    menu.AddComponentParameter(134, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, TryPrintLastHandlingUnit));
                    menu.AddComponentParameter(135, "Class", "rounded-0");
                    menu.AddComponentParameter(136, "Style", MenuItemStyle);
                    menu.AddAttribute(137, "ChildContent", (RenderFragment)(item => item.AddContent(138, "Última Etiqueta")));
                    menu.CloseComponent();
                }
            }));
            group.CloseComponent();
        }));
        builder.CloseComponent();

        // Save group: the main button saves and reloads, and the menu holds the status changes,
        // each gated by its Show property and coloured from the status entity, or a fixed red for
        // cancel.
        if (!isViewMode)
        {
            builder.OpenComponent<MudButtonGroup>(139);
            builder.AddComponentParameter(140, "Class", "ml-3");
            builder.AddAttribute(141, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<MudButton>(142);
                group.AddComponentParameter(143, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveCurrent));
                group.AddComponentParameter(144, "Class", "rounded-0");
                group.AddComponentParameter(145, "Style", ToolbarButtonStyle);
                group.AddAttribute(146, "ChildContent", (RenderFragment)(content => content.AddContent(147, "Gravar")));
                group.CloseComponent();

                group.OpenComponent<MudMenu>(148);
                group.AddComponentParameter(149, "Class", "rounded-0");
                group.AddComponentParameter(150, "Style", ToolbarButtonStyle);
                group.AddComponentParameter(151, "Icon", DropDownIcon);
                group.AddAttribute(152, "ChildContent", (RenderFragment)(menu =>
                {
                    if (ShowSaveAndTransit)
                    {
                        menu.OpenComponent<MudMenuItem>(153);
                        menu.AddComponentParameter(154, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndTransit));
                        menu.AddComponentParameter(155, "Class", "rounded-0");
                        menu.AddComponentParameter(156, "Style", "background: " + inTransitDocumentStatus.Color + MenuItemStyleTail);
                        menu.AddAttribute(157, "ChildContent", (RenderFragment)(item => item.AddContent(158, "Em Transito")));
                        menu.CloseComponent();
                    }

                    if (ShowSaveAndClose)
                    {
                        menu.OpenComponent<MudMenuItem>(159);
                        menu.AddComponentParameter(160, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndClose));
                        menu.AddComponentParameter(161, "Class", "rounded-0");
                        menu.AddComponentParameter(162, "Style", "background: " + finishedDocumentStatus.Color + MenuItemStyleTail);
                        menu.AddAttribute(163, "ChildContent", (RenderFragment)(item => item.AddContent(164, "Finalizar")));
                        menu.CloseComponent();
                    }

                    if (ShowCancelDocument)
                    {
                        menu.OpenComponent<MudMenuItem>(165);
                        menu.AddComponentParameter(166, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelDocument));
                        menu.AddComponentParameter(167, "Class", "rounded-0");
                        menu.AddComponentParameter(168, "Style", "background: #FF6B6B" + MenuItemStyleTail);
                        menu.AddAttribute(169, "ChildContent", (RenderFragment)(item => item.AddContent(170, "Cancelar Documento")));
                        menu.CloseComponent();
                    }
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Returns to the document list for the same type code. It is used after failed initialisation
    /// and after any status change.
    /// </summary>
    private void GoBack()
    {
        NavigationManager.NavigateTo("/scan-terminal/Documents/" + DocTypeCode);
    }

    /// <summary>
    /// Order matters. Parameters are checked first, and each failure leaves through GoBack before
    /// any service call. The barcode processor and company load next, then the four independent
    /// lookups run in parallel. Only after those does the document load, because rendering and
    /// processing use them. The loader overlay and isLoading cover the whole sequence.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (string.IsNullOrEmpty(DocTypeCode))
        {
            Snackbar.Add("Erro interno: Tipo de documento não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        if (string.IsNullOrEmpty(Barcode))
        {
            Snackbar.Add("Erro interno: Referencia vazia", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        if (CurrentTerminal == null)
        {
            Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        if (CurrentTerminal.Series == null)
        {
            Snackbar.Add("Erro interno: Serie não definida", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        isLoading = true;
        ChangeLoaderVisibility(true);

        await BarcodeProcessor.InitializeAsync();

        _company = await CompanyService.GetAsync();

        // Each refresh throws if its required code is missing, which stops initialisation with the
        // loader still shown.
        await Task.WhenAll(
            RefreshDocumentTypes(),
            RefreshDocumentStatuses(),
            RefreshHandlingUnitTypes(),
            RefreshLotTypes()
        );

        // Scanner text reaches the page from this point; DisposeAsync removes the handler.
        LayoutService.OnTextInputAction += HandleTextInputAction;

        await LoadDocumentAsync(Barcode);

        // Any lease found before this page acquires its own marks the document locked, which makes
        // isViewMode true and selects the branch below.
        var existingDocumentLease = await DocumentLeaseStore.FindByDocumentIdAsync(documentModel.Id!.Value);
        if (existingDocumentLease != null)
        {
            documentModel.IsLocked = true;
        }

        // In view mode the page follows changes made by the lease holder: each update event for
        // this document id reloads it and keeps it locked. The reload is not awaited, so its
        // exceptions are not observed here.
        if (isViewMode)
        {
            _documentUpdatedRegistration = EntityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(evt =>
            {
                if (documentModel?.Id != evt.EntityId)
                {
                    return;
                }

                _ = LoadDocumentAsync(evt.EntityId, isLocked: true);
            });
        }
        else
        {
            // Edit mode acquires a 30-second lease for this terminal and renews it every 15
            // seconds, half the lease length, so one missed tick still leaves time before expiry.
            // A reconnect also triggers a renewal through the Connected event.
            documentLease = await DocumentLeaseStore.AcquireAsync(documentModel.Id!.Value, CurrentTerminal.Id!.Value, TimeSpan.FromSeconds(30));

            LayoutService.Connected += RenewDocumentLease;

            // The callback is static and receives the page through the state argument, so the
            // closure captures nothing. Timer callbacks run on a thread-pool thread, and
            // InvokeAsync moves the renewal onto the component's dispatcher, where page state may
            // be touched.
            _timer = new Timer(
                static s =>
                {
                    var self = (DocumentEdit)s!;
                    self.InvokeAsync(self.RenewDocumentLease);
                },
                this,
                TimeSpan.FromSeconds(15),
                TimeSpan.FromSeconds(15)
            );
        }

        // Keeps the supplier in the header current. Only change events that list the document's
        // supplier id trigger a refresh, and documents without a supplier ignore every event.
        _suppliersChangedRegistration = EntityEventStore.RegisterHandler<EntitiesChangedEvent<Supplier, Guid>>(evt =>
        {
            if (documentModel?.Supplier?.Id == null)
            {
                return;
            }

            if (!evt.UpdatedIds.Contains(documentModel.Supplier.Id!.Value))
            {
                return;
            }

            _ = RefreshSupplierAsync();
        });

        isLoading = false;
        ChangeLoaderVisibility(false);
    }
    /// <summary>
    /// Does nothing while disconnected. An existing lease is renewed for 30 seconds. If there is no
    /// lease, or RenewAsync returns null, the same call tries AcquireAsync, so a lease lost during
    /// an outage is taken again on the next tick or on reconnect.
    /// </summary>
    private async Task RenewDocumentLease()
    {
        if (!LayoutService.IsConnected)
        {
            return;
        }

        if (documentLease != null)
        {
            documentLease = await DocumentLeaseStore.RenewAsync(documentLease, TimeSpan.FromSeconds(30));
        }

        if (documentLease == null)
        {
            documentLease = await DocumentLeaseStore.AcquireAsync(documentModel.Id!.Value, CurrentTerminal.Id!.Value, TimeSpan.FromSeconds(30));
        }
    }

    /// <summary>
    /// Reloads the supplier with its edit includes and swaps it into the model. A missing supplier
    /// id or a not-found result leaves the current supplier in place.
    /// </summary>
    protected async Task RefreshSupplierAsync()
    {
        if (documentModel?.Supplier?.Id == null)
        {
            return;
        }

        var supplier = await SupplierService.FindByIdAsync(documentModel.Supplier.Id!.Value, SupplierUtil.EditIncludes);
        if (supplier == null)
        {
            return;
        }

        documentModel.Supplier = supplier;
    }

    protected async Task RefreshDocumentTypes()
    {
        var documentTypes = await DocumentTypeService.GetAllAsync();

        // First throws when no document type has the route code.
        DocumentType = documentTypes.First(dt => dt.Code == DocTypeCode);
    }

    protected async Task RefreshDocumentStatuses()
    {
        var documentStatuses = await DocumentStatusService.GetAllAsync();

        // Each status code must exist; First throws otherwise.
        canceledDocumentStatus = documentStatuses.First(ds => ds.Code == "canceled");

        finishedDocumentStatus = documentStatuses.First(ds => ds.Code == "finished");

        openDocumentStatus = documentStatuses.First(ds => ds.Code == "open");

        inTransitDocumentStatus = documentStatuses.First(ds => ds.Code == "in_transit");
    }

    protected async Task RefreshHandlingUnitTypes()
    {
        var handlingUnitTypes = await HandlingUnitTypeService.GetAllAsync();
        // Throws when no pallet type exists, so handling unit creation can rely on the value being
        // set after initialisation.
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
    }

    protected async Task RefreshLotTypes()
    {
        LotTypes = await LotTypeService.GetAllAsync();
    }

    /// <summary>
    /// Entry point for scanner text. It is ignored in view mode, and an open detail dialog takes
    /// priority. Otherwise the text goes through TryProcessBarcodeAsync, and the page re-renders
    /// only when a barcode was handled. The method is async void, so LayoutService does not await
    /// it and exceptions escaping it do not return to the caller.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        if (isViewMode)
        {
            return;
        }

        if (_dialogTextInputHandler != null)
        {
            await _dialogTextInputHandler(text);
            return;
        }

        if (await TryProcessBarcodeAsync(text))
        {
            StateHasChanged();
        }
    }

    /// <summary>
    /// Removes the selected line from the model only; nothing is saved until a save action. Lines
    /// with an ordered quantity are kept, matching the disabled delete button.
    /// </summary>
    protected void DeleteSelectedDocumentLine()
    {
        if (selectedLine is null)
        {
            return;
        }

        if (selectedLine.OrderedQuantity > 0)
        {
            return;
        }

        var selectedLineIndex = documentModel.DocumentLines.IndexOf(selectedLine);
        if (selectedLineIndex == -1)
        {
            return;
        }

        documentModel.DocumentLines.RemoveAt(selectedLineIndex);

        return;
    }

    /// <summary>
    /// Both overloads share LoadDocumentAsyncCore: the barcode form is used at startup, the id form
    /// after saves and update events. isLocked marks the loaded model locked, which view-mode
    /// reloads use.
    /// </summary>
    protected async Task LoadDocumentAsync(Guid id, bool isLocked = false)
    {
        await LoadDocumentAsyncCore(
            loadDocument: async () => await DocumentService.FindByIdAsync(
                id,
                DocumentUtil.DocumentIncludes),
            isLocked);
    }

    protected async Task LoadDocumentAsync(string barcode, bool isLocked = false)
    {
        await LoadDocumentAsyncCore(
            loadDocument: async () => await DocumentService.FindByBarcodeAsync(
                barcode,
                DocumentUtil.DocumentIncludes),
            isLocked);
    }

    /// <summary>
    /// Builds a new DocumentModel from the fetched entity, swaps it in, then fetches every handling
    /// unit that any allocation names as its destination so HandlingUnits matches the document. For
    /// example, allocations pointing at units A, A and B send the id list A, A, B unchanged to
    /// GetByIdsAsync. A missing document shows an error and navigates back.
    /// </summary>
    private async Task LoadDocumentAsyncCore(Func<Task<Document?>> loadDocument, bool isLocked = false)
    {
        var document = await loadDocument();
        if (document is null)
        {
            Snackbar.Add("Erro interno: Documento não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        var documentModel = new DocumentModel(document);
        if (isLocked)
        {
            documentModel.IsLocked = true;
        }
        this.documentModel = documentModel;

        var handlingUnitIds = documentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnitId is not null)
            .Select(dla => dla.DestinationHandlingUnitId!.Value)
            .ToList();

        HandlingUnits = await HandlingUnitService.GetByIdsAsync(handlingUnitIds);

        StateHasChanged();
    }

    /// <summary>
    /// Prints through the print server using this terminal's print options for the document type,
    /// only for outgoing and external operation types and only when the options are valid;
    /// otherwise it does nothing. A false result and an exception both end as error snackbars, and
    /// the exception also goes to the browser console. The busy scope covers the whole call.
    /// </summary>
    private async Task TryPrintDocument(Guid documentId)
    {
        using var _ = LayoutService.BeginBusy();

        if (DocumentType.OperationType == OperationType.Outgoing || DocumentType.OperationType == OperationType.External)
        {
            var printOptions = CurrentTerminal.GetDocumentPrintOptions(DocumentType.Id!.Value);
            if (printOptions.IsValid())
            {
                try
                {
                    var result = await ApiPrintServerService.PrintDocumentAsync(
                        printOptions.PrinterTerminalId!.Value,
                        documentId,
                        printOptions.Printer!,
                        printOptions.ReportFileId!,
                        printOptions.NumCopies);

                    if (!result)
                    {
                        Snackbar.Add("Ocorreu um erro ao imprimir o documento", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                    }
                }
                catch (Exception ex)
                {
                    Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                    await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
                }
            }
        }
    }

    /// <summary>
    /// Picks the unit with the greatest identifier by string ordering, for example "000120" over
    /// "000119", announces it and prints only its label. An empty list shows a warning and prints
    /// nothing.
    /// </summary>
    private async Task TryPrintLastHandlingUnit()
    {
        using var busy = LayoutService.BeginBusy();

        if (HandlingUnits.Count == 0)
        {
            Snackbar.Add("Nenhum volume paletizado para imprimir", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);
            return;
        }

        // The ordering compares the identifier strings, not their creation order.
        var handlingUnit = HandlingUnits.OrderByDescending(hu => hu.HandlingUnitIdentifier).First();

        Snackbar.Add($"A imprimir {handlingUnit.HandlingUnitIdentifier}", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);

        await TryPrintHandlingUnit(handlingUnit);
    }

    /// <summary>
    /// Prints labels for one unit, or for the whole document when the unit or its identifier is
    /// null, in which case null is sent instead of a one-item list. Incoming documents use the
    /// terminal's PalletLabel settings and outgoing ones the ExpPalletLabel settings; each needs a
    /// printer terminal id, a printer and a report. Other operation types print nothing, and one
    /// copy is requested.
    /// </summary>
    private async Task TryPrintHandlingUnit(HandlingUnit? handlingUnit = null)
    {
        using var _ = LayoutService.BeginBusy();

        if (DocumentType.OperationType == OperationType.Incoming)
        {
            if (CurrentTerminal.PalletLabelPrinterTerminalId != null && !string.IsNullOrWhiteSpace(CurrentTerminal.PalletLabelPrinter) && !string.IsNullOrWhiteSpace(CurrentTerminal.PalletLabelReport))
            {
                try
                {
                    Console.WriteLine($"PalletLabelPrinter: {CurrentTerminal.PalletLabelPrinter} | PalletLabelReport: {CurrentTerminal.PalletLabelReport}");
                    var result = await ApiPrintServerService.PrintPalletLabelsAsync(
                        CurrentTerminal.PalletLabelPrinterTerminalId!.Value,
                        documentModel.Id!.Value,
                        CurrentTerminal.PalletLabelPrinter,
                        CurrentTerminal.PalletLabelReport,
                        1,
                        handlingUnit?.HandlingUnitIdentifier != null ? new List<string> { handlingUnit.HandlingUnitIdentifier } : null);

                    if (!result)
                    {
                        Snackbar.Add("Ocorreu um erro ao imprimir a etiqueta", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                    }
                }
                catch (Exception ex)
                {
                    Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                    await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
                }
            }
            else
            {
                Console.WriteLine($"Terminal não tem impressora de etiquetas de palete configurada.");
            }
        }

        if (DocumentType.OperationType == OperationType.Outgoing)
        {
            if (CurrentTerminal.ExpPalletLabelPrinterTerminalId != null && !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelPrinter) && !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelReport))
            {
                try
                {
                    Console.WriteLine($"PalletLabelPrinter: {CurrentTerminal.ExpPalletLabelPrinter} | PalletLabelReport: {CurrentTerminal.ExpPalletLabelReport} | HandlingUnitIdentifier: {handlingUnit?.HandlingUnitIdentifier}");
                    var result = await ApiPrintServerService.PrintPalletLabelsAsync(
                        CurrentTerminal.ExpPalletLabelPrinterTerminalId!.Value,
                        documentModel.Id!.Value,
                        CurrentTerminal.ExpPalletLabelPrinter,
                        CurrentTerminal.ExpPalletLabelReport,
                        1,
                        handlingUnit?.HandlingUnitIdentifier != null ? new List<string> { handlingUnit.HandlingUnitIdentifier } : null);

                    if (!result)
                    {
                        Snackbar.Add("Ocorreu um erro ao imprimir as etiquetas", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                    }
                }
                catch (Exception ex)
                {
                    Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                    await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
                }
            }
        }
    }

    /// <summary>
    /// Attempts to create a new handling unit for the current document.
    /// </summary>
    /// <returns>The created handling unit or null.</returns>
    private async Task<HandlingUnit?> TryCreateHandlingUnitAsync(PackSpec? packSpec = null)
    {
        // Delegates numbering and creation to DocumentUtil with the page's company and the pallet
        // type id. On failure the first error is shown and null is returned so callers can stop.
        var result = await DocumentUtil.TryCreateHandlingUnitAsync(documentModel, _company, _palletHandlingUnitType!.Id!.Value, SequenceCounterService, HandlingUnitService);
        if (result.Ok)
        {
            return result.Value;
        }

        Snackbar.Add(result.FirstErrorMessage(), Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        return null;
    }

    /// <summary>
    /// Puts every packable allocation that has no destination unit into new handling units, one per
    /// group, then saves, reloads and prints each new label. Outgoing documents group by product
    /// only; other types group by product and lot. For example, allocations (A, lot 1), (A, lot 2)
    /// and (B, no lot) make two units for outgoing and three otherwise.
    /// </summary>
    public async Task PackLines()
    {
        using var busy = LayoutService.BeginBusy();

        var relevantDocumentLineAllocations = documentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations).Where(dla => dla.CanBePacked && dla.DestinationHandlingUnit == null).ToList();
        if (relevantDocumentLineAllocations.Count == 0)
        {
            Snackbar.Add("Não existem produtos para acondicionar", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);
            return;
        }

        // This single-group value is always replaced by one of the two groupings below.
        var allocationGroups = new List<List<DocumentLineAllocationModel>>() { relevantDocumentLineAllocations };
        if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
        {
            allocationGroups = relevantDocumentLineAllocations
                .GroupBy(dla => dla.Product.Id)
                .Select(g => g.ToList())
                .ToList();
        }
        else
        {
            allocationGroups = relevantDocumentLineAllocations
                .GroupBy(dla => new { ProductId = dla.Product.Id, LotId = dla.Lot?.Id })
                .Select(g => g.ToList())
                .ToList();
        }

        // Ids are kept because LoadDocumentAsync replaces HandlingUnits with freshly fetched
        // units; after the reload each new unit is looked up by id before printing.
        var created = new List<Guid>();

        foreach (var group in allocationGroups)
        {
            // If one creation fails, the loop stops without saving, and groups already handled
            // keep their new unit in the on-screen model.
            var handlingUnit = await TryCreateHandlingUnitAsync();
            if (handlingUnit == null)
            {
                return;
            }

            HandlingUnits.Add(handlingUnit);

            created.Add(handlingUnit.Id!.Value);

            foreach (var allocationModel in group)
            {
                allocationModel.DestinationHandlingUnit = handlingUnit;
            }
        }

        // Printing happens only after a successful save and reload.
        var result = await SaveAsync();
        if (!result.HasValue)
        {
            return;
        }

        await LoadDocumentAsync(result.Value);

        foreach (var huGuid in created)
        {
            var hu = HandlingUnits.FirstOrDefault(hu => hu.Id == huGuid);
            if (hu != null)
            {
                await TryPrintHandlingUnit(hu);
            }
        }
    }

    private void HandleLineClick(DocumentLineModel documentLine)
    {
        SelectDocumentLine(documentLine);
    }

    /// <summary>
    /// Re-renders only when the selection actually changes; clicking the selected line again keeps
    /// it selected.
    /// </summary>
    private void SelectDocumentLine(DocumentLineModel documentLine)
    {
        if (selectedLine == documentLine)
        {
            return;
        }

        selectedLine = documentLine;
        StateHasChanged();
    }

    /// <summary>
    /// Called by a line component after it removes an allocation. The line itself is removed only
    /// when it has no ordered quantity and no allocations left, so ordered lines stay even when
    /// empty.
    /// </summary>
    private void HandleDocumentLineAllocationDeleted(DocumentLineModel documentLine)
    {
        if (documentLine.OrderedQuantity > 0)
        {
            return;
        }

        if (documentLine.DocumentLineAllocations?.Count > 0)
        {
            return;
        }

        documentModel.DocumentLines.Remove(documentLine);
        StateHasChanged();
    }

    /// <summary>
    /// Opens the quantity dialog at the top with an initial value of 1 and returns the decimal it
    /// closes with. Cancel or any non-decimal result gives null, which each caller maps to its own
    /// default.
    /// </summary>
    private async Task<decimal?> ShowQuantityDialog(decimal defaultQuantity = 0)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };
        var parameters = new DialogParameters<Dialogs.QuantityDialog>
        {
            { x => x.Quantity, 1 }
        };

        var dialog = await DialogService.ShowAsync<Dialogs.QuantityDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result != null && result.Data != null)
        {
            if (result.Data is decimal quantity)
            {
                return quantity;
            }
        }

        return null;
    }

    /// <summary>
    /// The dialog works on entity copies and returns a new allocation, which replaces the model at
    /// its old index before the line quantity is recomputed. If the dialog is cancelled, or the
    /// model is no longer in the line's list, for example after a reload, nothing changes.
    /// </summary>
    protected async Task HandleEditDocumentLineAllocationClick((DocumentLineModel documentLineModel, DocumentLineAllocationModel documentLineAllocationModel) data)
    {
        var (documentLineModel, documentLineAllocationModel) = data;

        var documentLineAllocation = await ShowDocumentLineAllocationDetailDialog(
            documentLineAllocationModel.GetEntity(),
            documentLineModel.GetEntity());

        if (documentLineAllocation == null)
        {
            return;
        }

        var documentLineAllocationIndex = documentLineModel.DocumentLineAllocations.IndexOf(documentLineAllocationModel);
        if (documentLineAllocationIndex == -1)
        {
            return;
        }

        documentLineModel.DocumentLineAllocations[documentLineAllocationIndex] = new DocumentLineAllocationModel(documentLineAllocation);
        documentLineModel.RecalculateQuantity();

        StateHasChanged();
    }

    /// <summary>
    /// Adding to an existing line depends on direction. For external, internal and outgoing types
    /// the user picks a stock level at the origin, and LoadProductAsync loads it with its
    /// packaging, lot, unit and quantity, asking before an unordered product. Incoming opens the
    /// detail dialog with a fresh unsaved lot, and the result is saved and reloaded immediately.
    /// </summary>
    protected async Task HandleAddDocumentLineAllocationClick(DocumentLineModel documentLineModel)
    {
        if (documentLineModel.Product == null)
        {
            return;
        }

        if (documentModel.DocumentType.OperationType == OperationType.External || documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.Outgoing)
        {
            var sl = await SearchStockLevel(documentLineModel.Product.GetEntity());
            if (sl == null)
            {
                return;
            }

            await LoadProductAsync(sl.Product.Id!.Value, sl.ProductPackaging?.Id, sl.Lot, sl.HandlingUnit, sl.Quantity, confirm: true);
            return;
        }

        if (documentModel.DocumentType.OperationType == OperationType.Incoming)
        {
            // The new allocation starts with the line's product and UOM and a blank lot built for
            // the product; the dialog fills in the rest.
            var dla = await ShowDocumentLineAllocationDetailDialog(
                new DocumentLineAllocation
                {
                    Product = documentLineModel.Product.GetEntity(),
                    UOM = documentLineModel.UOM,
                    Lot = CreateLotForProduct(documentLineModel.Product.GetEntity(), null)
                },
                documentLineModel.GetEntity());

            if (dla == null)
            {
                return;
            }

            List<DocumentLineAllocationModel> modelsToAdd = new();
            var model = new DocumentLineAllocationModel(dla);
            modelsToAdd.Add(model);

            // Auto-pack splits the entered quantity into one allocation per unit, each with its
            // own handling unit. Quantity 4 gives the model quantity 1 plus three clones taken
            // after that change: four allocations of 1 and four units. A fractional 2.5 runs i = 1
            // and 2, so three allocations. An allocation whose unit fails to create is kept
            // without a destination.
            if (model.SelectedUomOption.AutoPack)
            {
                var packQuantity = model.Quantity;
                Console.WriteLine($"packQuantity: {packQuantity}");
                model.Quantity = 1;
                for (int i = 1; i < packQuantity; i++)
                {
                    var clone = model.GetEntity().GetClone();
                    modelsToAdd.Add(new DocumentLineAllocationModel(clone));
                }

                foreach (var modelToAdd in modelsToAdd)
                {
                    var handlingUnit = await TryCreateHandlingUnitAsync();
                    if (handlingUnit != null)
                    {
                        HandlingUnits.Add(handlingUnit);
                        modelToAdd.DestinationHandlingUnit = handlingUnit;
                    }
                }
            }

            foreach (var modelToAdd in modelsToAdd)
            {
                documentLineModel.DocumentLineAllocations.Add(modelToAdd);
            }

            documentLineModel.RecalculateQuantity();

            // The incoming add is saved at once; on success the reload replaces the model,
            // including the allocations just added.
            var result = await SaveAsync();
            if (!result.HasValue)
            {
                return;
            }

            await LoadDocumentAsync(result.Value);
        }
    }

    /// <summary>
    /// Duplicates a packed allocation that did not come from an existing unit. The clone loses its
    /// Id so it is saved as a new allocation, and it gets its own new handling unit. After save and
    /// reload, the unit is found by id in the reloaded list and its label printed.
    /// </summary>
    protected async Task HandleDuplicateDocumentLineAllocationClick((DocumentLineModel documentLineModel, DocumentLineAllocationModel documentLineAllocationModel) data)
    {
        var (documentLineModel, documentLineAllocationModel) = data;

        if (documentLineAllocationModel.OriginHandlingUnit is not null)
        {
            return;
        }

        if (documentLineAllocationModel.DestinationHandlingUnit is null)
        {
            return;
        }

        // Id and destination are cleared on the clone so it neither overwrites the source
        // allocation nor shares its unit.
        var clone = documentLineAllocationModel.GetEntity().GetClone();
        clone.Id = null;
        clone.DestinationHandlingUnit = null;

        var handlingUnit = await TryCreateHandlingUnitAsync(documentLineAllocationModel.DestinationHandlingUnit.PackSpec);
        if (handlingUnit == null)
        {
            return;
        }

        HandlingUnits.Add(handlingUnit);
        clone.DestinationHandlingUnit = handlingUnit;
        documentLineModel.DocumentLineAllocations.Add(new DocumentLineAllocationModel(clone));
        documentLineModel.RecalculateQuantity();

        // The id is taken before saving because the reload replaces HandlingUnits.
        var huGuid = handlingUnit!.Id!.Value;
        var result = await SaveAsync();
        if (!result.HasValue)
        {
            return;
        }

        await LoadDocumentAsync(result.Value);

        var hu = HandlingUnits.FirstOrDefault(hu => hu.Id == huGuid);
        if (hu != null)
        {
            await TryPrintHandlingUnit(hu);
        }

    }

    /// <summary>
    /// Full-screen detail editor. It receives the document entity, the line, the allocation, the
    /// page's handling units and the barcode processor, and may register a scan handler that
    /// HandleTextInputAction calls while it is open. Only a DocumentLineAllocation result is
    /// returned; anything else is null.
    /// </summary>
    protected async Task<DocumentLineAllocation?> ShowDocumentLineAllocationDetailDialog(DocumentLineAllocation documentLineAllocation, DocumentLine documentLine)
    {
        var options = new DialogOptions { FullScreen = true };

        var parameters = new DialogParameters<Dialogs.DocumentLineAllocationDetailDialog>
        {
            { x => x.Document, documentModel.GetEntity() },
            { x => x.DocumentLine, documentLine },
            { x => x.DocumentLineAllocation, documentLineAllocation },
            { x => x.HandlingUnits, HandlingUnits },
            { x => x.BarcodeProcessor, BarcodeProcessor },
            {
                x => x.RegisterTextInputHandler,
                h => _dialogTextInputHandler = h
            }
        };

        var dialog = await DialogService.ShowAsync<Dialogs.DocumentLineAllocationDetailDialog>(null, parameters, options);
        var result = await dialog.Result;

        // Cleared whether the dialog was confirmed or cancelled, so later scans return to
        // ProcessBarcodeAsync.
        _dialogTextInputHandler = null;

        if (result != null && result.Data != null)
        {
            if (result.Data is DocumentLineAllocation dla)
            {
                return dla;
            }
        }

        return null;
    }

    /// <summary>
    /// Stock picker limited to this product at the document's origin location. Without an origin it
    /// returns null and opens nothing.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel(Product product)
    {
        if (documentModel.OriginLocation is null)
        {
            return null;
        }

        var options = new DialogOptions { FullScreen = true };
        var inventoryFilter = new InventoryFilter
        {
            ProductIds = new List<Guid>(1)
                {
                    (product.Id!.Value)
                },
            LocationIds = new List<Guid>(1)
            {
                (documentModel.OriginLocation.Id!.Value)
            }
        };

        var parameters = new DialogParameters<Dialogs.StockLevelSearchDialog>
        {
            { x => x.InventoryFilter, inventoryFilter }
        };

        var dialog = await DialogService.ShowAsync<Dialogs.StockLevelSearchDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result != null && result.Data != null)
        {
            if (result.Data is StockLevel sl)
            {
                return sl;
            }
        }

        return null;
    }

    /// <summary>
    /// Creates and saves a finished-product lot with only the best-before date optional, then
    /// reloads it by the id SaveAsync returns. A lot type with code finishedProduct must exist in
    /// LotTypes.
    /// </summary>
    protected async Task<Lot> CreateOfflineProductionLot(Guid productId, DateTime? bestBeforeDate)
    {
        var finishedProductLotType = LotTypes.First(lt => lt.Code == "finishedProduct");

        var lot = new Lot
        {
            LotType = finishedProductLotType,
            SeriesId = documentModel.SeriesId,
            ProductId = productId,
            SupplierLotCode = string.Empty,
            BestBeforeDate = bestBeforeDate,
            EggProductionSystemRequirement = PropertyRequirement.None,
            EggProducerCodeRequirement = PropertyRequirement.None,
            LayDateRequirement = PropertyRequirement.None,
            ProductionDateRequirement = PropertyRequirement.None,
            BestBeforeDateRequirement = PropertyRequirement.Optional
        };

        var id = await LotService.SaveAsync(lot);
        lot = await LotService.FindByIdAsync(id);

        return lot;
    }

    /// <summary>
    /// Builds an unsaved lot for a product. Products of type rawegg get the rawegg lot type and
    /// that type's property requirements; any other product gets the custom type with requirements
    /// copied from the product. Both codes must be in LotTypes, or First throws.
    /// </summary>
    protected Lot CreateLotForProduct(Product product, string? supplierLotCode = null)
    {
        var lotTypeCode = product.ProductType.Code == "rawegg" ? "rawegg" : "custom";
        var lotType = LotTypes.First(lt => lt.Code == lotTypeCode);

        return new Lot
        {
            LotType = lotType,
            Series = documentModel.Series,
            SeriesId = documentModel.SeriesId,
            Product = product,
            SupplierLotCode = supplierLotCode ?? string.Empty,
            EggProductionSystemRequirement = lotType.Code == "custom" ? product.EggProductionSystemRequirement : lotType.EggProductionSystemRequirement,
            EggProducerCodeRequirement = lotType.Code == "custom" ? product.EggProducerCodeRequirement : lotType.EggProducerCodeRequirement,
            LayDateRequirement = lotType.Code == "custom" ? product.LayDateRequirement : lotType.LayDateRequirement,
            ProductionDateRequirement = lotType.Code == "custom" ? product.ProductionDateRequirement : lotType.ProductionDateRequirement,
            BestBeforeDateRequirement = lotType.Code == "custom" ? product.BestBeforeDateRequirement : lotType.BestBeforeDateRequirement
        };
    }

    /// <summary>
    /// Assigns a scanned supplier lot code to the selected lot-tracked line and adds a quantity. It
    /// reuses an allocation already carrying this code, otherwise the last allocation if its code
    /// matches or is blank, otherwise a new zero-quantity allocation added to the line. Returns
    /// false when no lot-tracked line is selected.
    /// </summary>
    protected async Task<bool> TrySetLot(string barcodeText)
    {
        if (selectedLine == null || selectedLine.Product == null)
        {
            return false;
        }

        if (selectedLine.Product.StockTrackingType.Code != "lot")
        {
            return false;
        }

        // Look for product allocation;
        var relevantDocumentLineAllocation = selectedLine.DocumentLineAllocations.FirstOrDefault(dla => dla.Lot?.SupplierLotCode == barcodeText);
        if (relevantDocumentLineAllocation == null)
        {
            // find last document allocation where supplier lot code is empty
            var lastDocumentLineAllocation = selectedLine.DocumentLineAllocations.LastOrDefault();
            if (lastDocumentLineAllocation != null)
            {
                if (lastDocumentLineAllocation.Lot?.SupplierLotCode == barcodeText || string.IsNullOrWhiteSpace(lastDocumentLineAllocation.Lot?.SupplierLotCode))
                {
                    relevantDocumentLineAllocation = lastDocumentLineAllocation;
                }
            }
        }

        if (relevantDocumentLineAllocation == null)
        {

            relevantDocumentLineAllocation = new DocumentLineAllocationModel
            {
                Product = selectedLine.Product,
                Quantity = 0,
                UOM = selectedLine.UOM
            };
            selectedLine.DocumentLineAllocations.Add(relevantDocumentLineAllocation);
        }

        if (relevantDocumentLineAllocation.Lot == null)
        {
            relevantDocumentLineAllocation.Lot = CreateLotForProduct(selectedLine.Product.GetEntity(), barcodeText);
        }

        // A lot with an empty Code takes the scanned text as its supplier code; a lot with a Code
        // keeps its supplier code.
        if (string.IsNullOrWhiteSpace(relevantDocumentLineAllocation.Lot.Code))
        {
            relevantDocumentLineAllocation.Lot.SupplierLotCode = barcodeText;
        }

        // Cancelling the quantity dialog adds 0, so the lot is still set and the sound still
        // plays. For example, an existing 5 plus a dialog value of 3 gives 8 before the line total
        // is recomputed.
        decimal lineQuantity = 0;

        var qty = await ShowQuantityDialog(1);
        if (qty.HasValue)
        {
            lineQuantity = qty.Value;
        }

        await JSRuntime.InvokeVoidAsync("playAudio", "audio/ping-82822.mp3");

        relevantDocumentLineAllocation.Quantity += lineQuantity;
        selectedLine.RecalculateQuantity();

        StateHasChanged();
        return true;
    }

    protected async Task ShowCodeNotFound()
    {
        await ShowErrorWithSound("Codigo não encontrado");
    }

    protected async Task ShowErrorWithSound(string message)
    {
        Snackbar.Add(message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
    }

    /// <summary>
    /// Exchange sets the flag to 1 and returns the old value, so a scan that arrives while another
    /// is being processed returns false and is dropped, not queued. The finally block resets the
    /// flag even when processing throws.
    /// </summary>
    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // allow only one at a time
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return false;
        }

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    // Returns true if processed, false if not processed (or skipped).
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        var perfTrace = new PerfTrace(nameof(ProcessBarcodeAsync));

        try
        {
            if (documentModel.DocumentType?.OperationType == null)
            {
                Snackbar.Add("OperationType is null", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // Last allocation of the selected line; the lot-only paths below update it in place
            // instead of adding an allocation.
            var documentLineAllocationModel = selectedLine?.DocumentLineAllocations?.LastOrDefault();

            if (documentModel.DocumentType.OperationType == OperationType.Internal ||
                documentModel.DocumentType.OperationType == OperationType.External ||
                documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                if (documentModel.OriginLocation is null)
                {
                    return false;
                }

                var parseResult = await BarcodeProcessor.ProcessOutgoing(barcodeText);
                // A GS1 barcode whose data could not be read is reported as not found before any
                // other branch.
                if (parseResult.BarcodeType == BarcodeType.GS1 && parseResult.Gs1Data == null)
                {
                    await ShowCodeNotFound();
                    return false;
                }

                Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");
                // A volume barcode loads stock only when exactly one stock level exists for that
                // unit at the origin; zero or several return false without a message. The
                // allocation gets the unit's product, packaging, lot and full quantity.
                if (parseResult.BarcodeType == BarcodeType.HandlingUnit)
                {
                    var filter = new InventoryFilter
                    {
                        HandlingUnitId = parseResult.HandlingUnitId.Value,
                        LocationIds = new List<Guid>(1)
                        {
                            (documentModel.OriginLocation.Id!.Value)
                        }
                    };

                    var stockLevels = await InventoryService.GetStockLevelsAsync(filter, true, true);
                    if (stockLevels.Count == 1)
                    {
                        var stockLevel = stockLevels.First();
                        await LoadProductAsync(
                            stockLevel.Product.Id!.Value,
                            stockLevel.ProductPackaging?.Id,
                            stockLevel.Lot,
                            stockLevel.HandlingUnit,
                            stockLevel.Quantity);

                        StateHasChanged();
                        return true;
                    }

                    return false;
                }

                // With no product in the barcode, the scan is read as a lot for the last
                // allocation of the selected line, which must be lot-tracked. GS1 codes use their
                // batch field and variable count; any other code is taken as the lot code itself.
                // The lookup must match exactly one lot of that product.
                if (!parseResult.ProductId.HasValue)
                {
                    if (documentLineAllocationModel == null)
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    if (documentLineAllocationModel.Product.StockTrackingType.Code != "lot")
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");
                    if (parseResult.BarcodeType == BarcodeType.GS1)
                    {
                        Console.WriteLine($"Processing GS1 for Lot. BatchOrLot: {parseResult.Gs1Data?.BatchOrLot}");
                        if (string.IsNullOrWhiteSpace(parseResult.Gs1Data?.BatchOrLot))
                        {
                            await ShowCodeNotFound();
                            return false;
                        }

                        var filter = new LotFilter
                        {
                            ProductId = documentLineAllocationModel.Product.Id,
                            Code = parseResult.Gs1Data.BatchOrLot
                        };

                        var lots = await LotService.GetAllAsync(null, filter);
                        if (lots.Count == 0)
                        {
                            await ShowErrorWithSound("Lote não encontrado");
                            return false;
                        }

                        if (lots.Count > 1)
                        {
                            await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                            return false;
                        }

                        var lot = lots.First();
                        // Quantity comes from the GS1 variable count; a missing or zero count asks
                        // the user, and a cancelled dialog gives 1. For example, a count of 12
                        // sets 12, while no count and cancel sets 1. The allocation quantity is
                        // replaced, not increased.
                        decimal quantity = parseResult.Gs1Data.VariableCount ?? 0;
                        if (quantity == 0)
                        {
                            quantity = await ShowQuantityDialog(1) ?? 1;
                        }

                        documentLineAllocationModel.Lot = lot;
                        documentLineAllocationModel.Quantity = quantity;
                        StateHasChanged();
                        return true;
                    }

                    var lotFilter = new LotFilter
                    {
                        ProductId = documentLineAllocationModel.Product.Id,
                        Code = barcodeText
                    };

                    var lots2 = await LotService.GetAllAsync(null, lotFilter);
                    if (lots2.Count == 0)
                    {
                        await ShowErrorWithSound("Lote não encontrado");
                        return false;
                    }

                    if (lots2.Count > 1)
                    {
                        await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                        return false;
                    }

                    var lot2 = lots2.First();
                    var quantity2 = await ShowQuantityDialog(1) ?? 1;
                    documentLineAllocationModel.Lot = lot2;
                    documentLineAllocationModel.Quantity = quantity2;
                    StateHasChanged();
                    return true;
                }

                // GS1 with a product: a batch, when present, must match exactly one lot. Without a
                // batch the product loads with no lot, which LoadProductAsync turns into a blank
                // lot for lot-tracked products unless offline. Quantity is 1.
                if (parseResult.BarcodeType == BarcodeType.GS1)
                {
                    if (parseResult.Gs1Data == null)
                    {
                        return false;
                    }

                    Lot lot = null;

                    if (!string.IsNullOrWhiteSpace(parseResult.Gs1Data.BatchOrLot))
                    {
                        var filter = new LotFilter
                        {
                            ProductId = parseResult.ProductId,
                            Code = parseResult.Gs1Data.BatchOrLot
                        };

                        var lots = await LotService.GetAllAsync(null, filter);
                        if (lots.Count == 0)
                        {
                            await ShowErrorWithSound("Lote não encontrado");
                            return false;
                        }

                        if (lots.Count > 1)
                        {
                            await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                            return false;
                        }

                        lot = lots.First();
                    }

                    var quantity = 1;
                    await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, lot, null, quantity);
                    StateHasChanged();
                    return true;
                }

                // Box QR: the lot is looked up by the QR's lot code only when the QR has a GTIN.
                // With no match, offline mode creates a production lot and online mode shows an
                // error; several matches are rejected.
                if (parseResult.BarcodeType == BarcodeType.DraralixBoxQR)
                {
                    if (parseResult.DraralixBoxQrData == null)
                    {
                        return false;
                    }

                    Lot lot = null;

                    if (!string.IsNullOrWhiteSpace(parseResult.DraralixBoxQrData.Gtin))
                    {
                        var filter = new LotFilter
                        {
                            ProductId = parseResult.ProductId,
                            Code = parseResult.DraralixBoxQrData.LotCode
                        };

                        var lots = await LotService.GetAllAsync(null, filter);
                        if (lots.Count == 0)
                        {
                            if (_offlineMode)
                            {
                                await CreateOfflineProductionLot(parseResult.ProductId!.Value, parseResult.DraralixBoxQrData.BestBeforeDate);
                            }
                            else
                            {
                                await ShowErrorWithSound("Lote não encontrado");
                                return false;
                            }
                        }

                        if (lots.Count > 1)
                        {
                            await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                            return false;
                        }

                        lot = lots.First();
                    }

                    var quantity = 1;
                    await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, lot, null, quantity);
                    StateHasChanged();
                    return true;
                }

                // Any other barcode that names a product loads it with quantity 1, no lot and no
                // packaging.
                await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, null, null, 1);
                StateHasChanged();
                return true;
            }
            else if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                Console.WriteLine($"Processing Incoming Barcode: {barcodeText}");
                perfTrace.Mark("Before ProcessIncoming");
                var parseResult = await BarcodeProcessor.ProcessIncoming(barcodeText, documentModel.Supplier?.Id);
                perfTrace.Mark("After ProcessIncoming");
                Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");

                // Incoming scans without a product never add anything; a GS1 code with a batch
                // only shows the batch text as information. Either way the result is false.
                if (!parseResult.ProductId.HasValue)
                {
                    if (documentLineAllocationModel == null)
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    if (parseResult.BarcodeType == BarcodeType.GS1)
                    {
                        if (!string.IsNullOrWhiteSpace(parseResult.Gs1Data?.BatchOrLot))
                        {
                            Snackbar.Add(parseResult.Gs1Data.BatchOrLot, Severity.Info, c => c.SnackbarVariant = Variant.Filled);
                        }
                    }
                    return false;
                }

                perfTrace.Mark("Before LoadProductAsync");

                if (parseResult.BarcodeType == BarcodeType.GS1)
                {
                    // Quantity prefers the GS1 trade item count, then the variable count, then 1;
                    // a count of 6 with variable 10 gives 6. A new unsaved lot with the batch as
                    // supplier code is attached.
                    int quantityToLoad = parseResult.Gs1Data?.TradeItemCount ?? parseResult.Gs1Data?.VariableCount ?? 1;
                    Console.WriteLine($"quantityToLoad: {quantityToLoad}");

                    var product = await ProductService.FindByIdAsync(parseResult.ProductId!.Value, ProductUtil.MinimalIncludes);

                    await LoadProductAsync(parseResult.ProductId.Value, null, CreateLotForProduct(product, parseResult.Gs1Data.BatchOrLot), null, quantityToLoad);
                    StateHasChanged();
                    return true;
                }

                // Plain incoming scans load quantity 1; only this path finishes and logs the
                // performance trace.
                await LoadProductAsync(parseResult.ProductId!.Value, null, null, null, 1);
                perfTrace.Mark("After LoadProductAsync");
                var perfTraceResult = perfTrace.Finish();
                await DiagnosticsService.LogPerfTraceAsync(perfTraceResult);
                await JSRuntime.InvokeVoidAsync("console.log", parseResult);
                StateHasChanged();
                return true;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
            Console.WriteLine($"Error processing barcode: {ex.Message}\n{ex.StackTrace}");
            Snackbar.Add("Erro interno ao ler codigo barras: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        return false;
    }

    /// <summary>
    /// Opens the product search with a filter that fits the document. Incoming documents need a
    /// supplier and are limited to its product types. Type EX is limited to packaged egg and
    /// searches origin stock, and GT and MS search origin stock with any type. Products already on
    /// a line are excluded. A picked product loads without the extra-product question, and its
    /// quantity 0 is raised to 1 by LoadProductAsync.
    /// </summary>
    protected async Task AddProduct()
    {
        if (documentModel.DocumentType == null)
        {
            return;
        }

        List<Guid>? productTypeIds = null;

        bool showHasStockFilter = false;

        Location? sourceLocation = null;

        if (documentModel.DocumentType.OperationType == OperationType.Incoming)
        {
            if (documentModel.Supplier == null)
            {
                return;
            }

            productTypeIds = documentModel.Supplier.SupplierProductTypes.Where(spt => spt.ProductTypeId != null).Select(spt => spt.ProductTypeId!.Value).ToList();
        }

        if (documentModel.DocumentType.Code == "EX")
        {
            productTypeIds = new List<Guid> { Shared.Common.Entities.ProductType.PackagedEggId };
            showHasStockFilter = true;
            sourceLocation = documentModel.OriginLocation;
        }

        if (documentModel.DocumentType.Code == "GT" || documentModel.DocumentType.Code == "MS")
        {
            showHasStockFilter = true;
            sourceLocation = documentModel.OriginLocation;
        }

        var productFilter = new ProductFilter
        {
            ExcludedIds = documentModel.DocumentLines.Where(dl => dl.Product != null).Select(dl => dl.Product.Id!.Value).Distinct().ToList(),
            ProductTypeIds = productTypeIds
        };

        var parameters = new DialogParameters<Dialogs.ProductSearchDialog>
        {
            { x => x.ProductFilter, productFilter },
            { x => x.ShowHasStockFilter, showHasStockFilter },
            { x => x.StockLocation, sourceLocation }
        };
        var options = new DialogOptions { FullScreen = true };

        var dialog = await DialogService.ShowAsync<Dialogs.ProductSearchDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result != null && result.Data != null)
        {
            if (result.Data is Product p)
            {
                await LoadProductAsync(p.Id!.Value, null, null, null, 0, confirm: false);
                return;
            }
        }
    }

    /// <summary>
    /// Turns a product with an optional packaging, lot, source unit and quantity into a new
    /// allocation. It finds or prepares the product's line, rejects a source unit already used,
    /// fills a lot for lot-tracked products and converts the quantity. After the user confirms the
    /// detail dialog, it adds the allocation, inserts the line if new and selects it. Nothing is
    /// saved here.
    /// </summary>
    protected async Task LoadProductAsync(Guid productId, Guid? productPackagingId, Lot? lot, HandlingUnit? originHandlingUnit, decimal quantity, bool confirm = true)
    {
        var product = await ProductService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
        if (product == null)
        {
            return;
        }

        var selectedProductModel = new ProductModel(product);

        // One line per product: an existing line for the product receives the new allocation
        // instead of a second line.
        var documentLine = documentModel.DocumentLines.FirstOrDefault(dl => dl.Product.Id == productId);
        bool insertLine = false;
        if (documentLine == null)
        {

            Console.WriteLine($"documentLine is null");

            var hasAnyOrderedQuantity = documentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0);
            // The extra-product question is asked only when confirm is set and some line has an
            // ordered quantity; documents without orders accept new products without asking.
            if (confirm && hasAnyOrderedQuantity)
            {
                var isConfirmed = await DialogService.ShowMessageBoxAsync(
                    "Adicionar produto extra?",
                    $"O produto {selectedProductModel.Name} não está reservado para este documento.\n Tem a certeza de que o quer adicionar??",
                    "Sim",
                    "Não");

                if (isConfirmed != true)
                {
                    return;
                }
            }

            documentLine = new DocumentLineModel
            {
                Product = selectedProductModel
            };

            // The UOM starts as the product's base UOM. Incoming documents then switch to the
            // default purchase UOM and outgoing documents to the default sales UOM. If that option
            // is not found, the base UOM stays.
            var selectedUomOption = documentLine.UomOptions.FirstOrDefault(uo => uo.Uom?.Id == selectedProductModel.UOM?.Id);
            if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                selectedUomOption = documentLine.PurchaseUomOptions.FirstOrDefault(uo => uo.Uom?.Id == selectedProductModel.DefaultPurchaseUOMId) ?? selectedUomOption;
            }
            if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                selectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(uo => uo.Uom?.Id == selectedProductModel.DefaultSalesUOMId) ?? selectedUomOption;
            }

            documentLine.SelectedUomOption = selectedUomOption;
            insertLine = true;
        }

        // A source unit can be used once per line: a match on product, lot code and unit id stops
        // with a warning.
        if (originHandlingUnit != null)
        {
            var existingDocumentLineAllocation = documentLine.DocumentLineAllocations.FirstOrDefault(dla => dla.ProductId == selectedProductModel.Id && dla.Lot?.Code == lot?.Code && dla.OriginHandlingUnit?.Id == originHandlingUnit?.Id);
            if (existingDocumentLineAllocation != null)
            {
                Snackbar.Add("Volume já lido", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);
                return;
            }
        }

        // Lot-tracked products always get a lot outside offline mode, a blank one when the scan
        // supplied none.
        if (!_offlineMode && selectedProductModel.StockTrackingType.Code == "lot" && lot == null)
        {
            lot = CreateLotForProduct(selectedProductModel.GetEntity());
        }

        ProductPackagingModel? productPackaging = null;

        if (productPackagingId != null)
        {
            // The packaging id must be among the product's packagings; First throws otherwise, and
            // the barcode handler reports the exception.
            productPackaging = (selectedProductModel.ProductPackagings ?? new ObservableCollection<ProductPackagingModel>()).First(pp => pp.Id == productPackagingId);
        }

        Console.WriteLine($"quantity: {quantity}");
        Console.WriteLine($"ToBaseFactor: {documentLine.SelectedUomOption.ToBaseFactor}");
        // Quantity is divided by the selected UOM's base factor, capped by the ordered quantity
        // when there is one, and raised to at least 1. For example, 24 with factor 12 gives 2, and
        // an ordered quantity of 1 caps it to 1. Quantity 0 from product search ends as 1, and 0.5
        // also becomes 1.
        var normalizedQuantity = quantity / documentLine.SelectedUomOption.ToBaseFactor;
        Console.WriteLine($"normalizedQuantity: {normalizedQuantity}");
        if (documentLine.OrderedQuantity > 0)
        {
            normalizedQuantity = Math.Min(normalizedQuantity, documentLine.OrderedQuantity);
            Console.WriteLine($"normalizedQuantity2: {normalizedQuantity}");
        }

        normalizedQuantity = Math.Max(normalizedQuantity, 1);

        // The destination unit is the source unit, so a scanned volume stays on the same handling
        // unit.
        var documentLineAllocationModel = new DocumentLineAllocationModel
        {
            OriginLocation = documentModel.OriginLocation,
            Product = selectedProductModel,
            Lot = lot,
            OriginHandlingUnit = originHandlingUnit,
            DestinationHandlingUnit = originHandlingUnit,
            ProductPackaging = productPackaging?.GetEntity(),
            Quantity = normalizedQuantity,
            UOM = documentLine.UOM
        };

        documentLineAllocationModel.SelectedUomOption = documentLine.SelectedUomOption;

        // The dialog works on entity copies; a null result cancels. On confirm, the model built
        // above is what gets added to the line.
        var result = await ShowDocumentLineAllocationDetailDialog(documentLineAllocationModel.GetEntity(), documentLine.GetEntity());
        if (result == null)
        {
            return;
        }

        documentLine.DocumentLineAllocations.Add(documentLineAllocationModel);
        documentLine.RecalculateQuantity();

        if (insertLine)
        {
            documentModel.DocumentLines.Add(documentLine);
        }

        SelectDocumentLine(documentLine);
    }

    protected bool ValidateHeader(Document document)
    {
        var result = _documentValidator.ValidateHeader(document);
        if (!result.IsValid)
        {
            Snackbar.Add(result.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }

    protected bool ValidateLines(Document document)
    {
        var result = _documentValidator.ValidateLines(document);
        if (!result.IsValid)
        {
            Snackbar.Add(result.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Saves a clone of the model, optionally with a new status, and returns the saved id or null.
    /// It drops product-less lines that are not note or invoice lines and sets today's shipment
    /// date for type EX. Then it validates the header, stamps locations and series onto
    /// allocations, validates the lines and saves. Any exception shows the chained messages in a
    /// dialog.
    /// </summary>
    protected async Task<Guid?> SaveAsync(DocumentStatus? newDocumentStatus = null)
    {
        try
        {
            using var busy = LayoutService.BeginBusy();

            if (documentModel == null)
            {
                return null;
            }

            // Changes are made on the clone, so the on-screen model keeps its status when
            // validation or the save fails.
            var clone = documentModel.GetEntity().GetClone();
            if (newDocumentStatus != null)
            {
                clone.DocumentStatus = newDocumentStatus;
                clone.DocumentStatusId = newDocumentStatus.Id;
            }

            clone.DocumentLines = clone.DocumentLines ?? new List<DocumentLine>();
            // Lines without a product are kept only as note or invoice lines; empty product lines
            // never reach the validator.
            clone.DocumentLines = clone.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Note || dl.DocumentLineType == DocumentLineType.Invoice || dl.Product != null).ToList();

            if (clone.DocumentType.Code == "EX")
            {
                clone.ShipmentDate = DateTime.Today;
            }

            if (!ValidateHeader(clone))
            {
                return null;
            }

            foreach (var documentLine in clone.DocumentLines)
            {
                foreach (var documentLineAllocation in documentLine.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                {
                    // Location stamping by operation type: internal and external set origin and
                    // destination, incoming sets only the destination and outgoing only the
                    // origin. An incoming allocation keeps whatever origin it had and gets the
                    // header destination.
                    if (documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External)
                    {
                        documentLineAllocation.OriginLocation = documentModel.OriginLocation;
                    }

                    if (documentModel.DocumentType.OperationType == OperationType.Incoming || documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External)
                    {
                        documentLineAllocation.DestinationLocation = documentModel.DestinationLocation;
                    }

                    if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
                    {
                        documentLineAllocation.OriginLocation = documentModel.OriginLocation;
                    }

                    if (documentLineAllocation.Lot != null)
                    {
                        // A lot without a series takes the document's series; lots that already
                        // have one keep it.
                        if (documentLineAllocation.Lot.Series is null)
                        {
                            documentLineAllocation.Lot.Series = clone.Series;
                        }
                    }
                }
            }

            if (!ValidateLines(clone))
            {
                return null;
            }

            var result = await DocumentService.SaveDocumentAsync(clone);
            return result;
        }
        catch (Exception ex)
        {
            await JSRuntime.InvokeVoidAsync("console.error", $"[Save Error] {ex.Message}\n{ex.StackTrace}");

            var message = new StringBuilder();
            // Collects the message of each exception down the inner chain, one per line, so an
            // outer save error over a connection error shows both.
            while (ex != null)
            {
                message.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + message?.ToString(), "OK");
            return null;
        }
    }

    /// <summary>
    /// Plain save: on success the model is reloaded from the server so ids and units match, then a
    /// success message appears.
    /// </summary>
    protected async Task SaveCurrent()
    {
        var result = await SaveAsync();
        if (!result.HasValue)
        {
            return;
        }

        await LoadDocumentAsync(result.Value);

        Snackbar.Add("Documento Atualizado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);
    }

    /// <summary>
    /// Finishing asks for confirmation unless every line's quantity reaches its ordered quantity;
    /// lines without an order pass, and an empty document counts as done. For example, ordered 10
    /// with quantity 8 asks. Outgoing documents are printed after finishing, then the page returns
    /// to the list without reloading.
    /// </summary>
    protected async Task SaveAndClose()
    {
        if (documentModel == null)
        {
            return;
        }

        var jobDone = documentModel.DocumentLines.All(line => line.Quantity >= line.OrderedQuantity);
        if (!jobDone)
        {
            var confirmed = await DialogService.ShowMessageBoxAsync("Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", "Sim", "Não");
            if (confirmed != true)
            {
                return;
            }
        }

        var result = await SaveAsync(finishedDocumentStatus);
        if (!result.HasValue)
        {
            return;
        }

        if (DocumentType.OperationType == OperationType.Outgoing)
        {
            await TryPrintDocument(result.Value);
        }

        Snackbar.Add("Documento Finalizado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);
        GoBack();
    }

    /// <summary>
    /// Cancellation always asks first, then saves with the canceled status through the same
    /// validation path as any save.
    /// </summary>
    protected async Task CancelDocument()
    {
        if (documentModel == null)
        {
            return;
        }

        var confirmed = await DialogService.ShowMessageBoxAsync("Cancelar Documento", "Tem a certeza que quer cancelar o documento?", "Sim", "Não");
        if (confirmed != true)
        {
            return;
        }

        var result = await SaveAsync(canceledDocumentStatus);
        if (!result.HasValue)
        {
            return;
        }

        Snackbar.Add("Documento Cancelado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);
        GoBack();
    }

    /// <summary>
    /// Same completeness check as finishing, but saves with the in-transit status and prints only
    /// for external operation types.
    /// </summary>
    protected async Task SaveAndTransit()
    {
        if (documentModel == null)
        {
            return;
        }

        var jobDone = documentModel.DocumentLines.All(line => line.Quantity >= line.OrderedQuantity);
        if (!jobDone)
        {
            var confirmed = await DialogService.ShowMessageBoxAsync("Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", "Sim", "Não");
            if (confirmed != true)
            {
                return;
            }
        }

        var result = await SaveAsync(inTransitDocumentStatus);
        if (!result.HasValue)
        {
            return;
        }

        if (DocumentType.OperationType == OperationType.External)
        {
            await TryPrintDocument(result.Value);
        }

        Snackbar.Add("Documento em Transito!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);
        GoBack();
    }

    /// <summary>
    /// Teardown undoes initialisation. Both LayoutService handlers are removed, which is harmless
    /// for one never added. The registrations are disposed, the timer is disposed so no further
    /// ticks start, and the lease is released, so the document no longer opens locked elsewhere.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        LayoutService.Connected -= RenewDocumentLease;
        _documentUpdatedRegistration?.Dispose();
        _suppliersChangedRegistration?.Dispose();

        if (_timer != null)
        {
            await _timer.DisposeAsync();
        }

        if (documentLease != null)
        {
            await DocumentLeaseStore.ReleaseAsync(documentLease);
        }
    }
}
