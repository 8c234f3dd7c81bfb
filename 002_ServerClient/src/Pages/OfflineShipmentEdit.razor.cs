/*
 * Blazor page that shows and edits one offline shipment, loaded by the barcode in its route.
 * Scanned text arrives through LayoutService.OnTextInputAction and is parsed by BarcodeProcessor.
 * LoadProductAsync and an allocation detail dialog then turn it into product lines and
 * allocations. All edits stay in offlineShipmentModel until SaveAsync clones its entity, validates
 * it and sends it to OfflineShipmentService; save, pack, finish and cancel all go through that one
 * method with different status codes. A document that is not Open, or that was reloaded after an
 * outside update, is shown read-only and ignores scanned text. Subscriptions made during
 * initialization are released in DisposeAsync.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Client.Services;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Dtos.Print;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using CloneExtensions;

namespace Server.Client.Pages;

/// <summary>
/// The {Barcode} route segment binds to the Barcode parameter that OnInitializedAsync loads.
/// IAsyncDisposable lets the framework call DisposeAsync, which removes the layout and entity-event
/// subscriptions made on initialization.
/// </summary>
[Route("/offline-shipments/{Barcode}")]
public class OfflineShipmentEdit : ComponentBase, IAsyncDisposable
{
    #region Services & Dependency Injection
    /// <summary>
    /// Initialized once in OnInitializedAsync before the page subscribes to scanned text, so
    /// ProcessBarcodeAsync always parses with an initialized processor.
    /// </summary>
    [Inject] private BarcodeProcessor BarcodeProcessor { get; set; } = null!;
    [Inject] private ITerminalService TerminalService { get; set; } = null!;
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    [Inject] private ISeriesService SeriesService { get; set; } = null!;
    [Inject] private ISequenceCounterService SequenceCounterService { get; set; } = null!;
    [Inject] private IProductService ProductService { get; set; } = null!;
    [Inject] private IOfflineShipmentService OfflineShipmentService { get; set; } = null!;
    /// <summary>
    /// Supplies both the scanned-text event this page listens to and the BeginBusy scopes that wrap
    /// printing, packing and saving. Each scope is disposed when its method returns.
    /// </summary>
    [Inject] private LayoutService LayoutService { get; set; } = null!;
    [Inject] private IInventoryService InventoryService { get; set; } = null!;
    /// <summary>
    /// Used only when the page opened in view mode, to hear about updates to the shown shipment and
    /// reload it locked.
    /// </summary>
    [Inject] private IEntityEventStore EntityEventStore { get; set; } = null!;
    [Inject] private IDocumentService DocumentService { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;
    [Inject] private IDiagnosticsService DiagnosticsService { get; set; } = null!;
    [Inject] private ICompanyService CompanyService { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    /// <summary>
    /// Sends document and pallet-label print jobs. Each call reports success as a bool, and the
    /// callers on this page turn both a false result and an exception into a snackbar.
    /// </summary>
    [Inject] private ApiPrintServerService ApiPrintServerService { get; set; } = null!;
    #endregion


    #region Parameters & Properties
    /// <summary>
    /// Shows or hides the shared loader. OnInitializedAsync turns it on before the processor,
    /// company and document are loaded and off afterwards.
    /// </summary>
    [CascadingParameter(Name="ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }
    
    [CascadingParameter(Name="OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
    
    /// <summary>
    /// Supplies the series checked on load, the document print options, and the pallet-label
    /// printer terminal, printer and report used for SSCC labels.
    /// </summary>
    [CascadingParameter(Name="CurrentTerminal")]
    public required TerminalModel CurrentTerminal { get; set; }

    /// <summary>
    /// Route value. An empty value makes OnInitializedAsync report an error and navigate back
    /// without loading anything.
    /// </summary>
    [Parameter]
    public string Barcode { get; set; } = string.Empty;

    private string Title => Barcode;

    /// <summary>
    /// Holds every unsaved edit. LoadOfflineShipmentAsyncCore replaces it wholesale, while
    /// SaveAsync sends a clone of its entity, so saving never changes this instance.
    /// </summary>
    private OfflineShipmentModel offlineShipmentModel = new();
    
    private List<EggProductionSystem> EggProductionSystems = new();

    private int LineCount => offlineShipmentModel?.OfflineShipmentLines?.Count() ?? 0;
    private bool DocIsNull => offlineShipmentModel == null;
    /// <summary>
    /// An Id means the document already exists on the server; without one the header shows the
    /// creation title instead of the barcode.
    /// </summary>
    private string DocumentTitle => offlineShipmentModel.Id != null ? $"Expedição Offline {Barcode}" : "Criar Expedição Offline";
    /// <summary>
    /// Finish and cancel are offered only while the status is Open; the save menu that holds them
    /// is itself hidden in view mode.
    /// </summary>
    private bool ShowSaveAndClose => offlineShipmentModel.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Open;
    private bool ShowCancelDocument => offlineShipmentModel.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Open;

    /// <summary>
    /// Read-only either when a reload from an external change locked the model, or when the status
    /// is anything other than Open (for example Finished or Canceled).
    /// </summary>
    private bool isViewMode => offlineShipmentModel.IsLocked || offlineShipmentModel.OfflineShipmentStatusCode != OfflineShipmentStatusCode.Open;

    /// <summary>
    /// Switches the scan prompt to reading a lot when the selected line's product is lot-tracked.
    /// This matches the branch in ProcessBarcodeAsync that writes a scanned lot onto that line's
    /// last allocation.
    /// </summary>
    private string OperationDescription => selectedLine?.Product.StockTrackingType.Code == "lot"
        ? "Leia Lote do Produto"
        : "Leia Código do Produto/Volume";
    #endregion

    /// <summary>
    /// One validator instance serves every save; ValidateHeader and ValidateLines wrap its two
    /// checks.
    /// </summary>
    private readonly OfflineShipmentValidator _offlineShipmentValidator = new();
    /// <summary>
    /// Fetched in OnInitializedAsync and passed to SSCC creation in TryCreateSsccCodeAsync when
    /// PackLines assigns handling units.
    /// </summary>
    private Company _company;
    /// <summary>
    /// Set only when the page opened in view mode; disposing it removes the entity-update handler.
    /// </summary>
    private IDisposable? _offlineShipmentUpdatedRegistration;
    /// <summary>
    /// 0/1 flag that TryProcessBarcodeAsync flips atomically, so that only one scan is processed at
    /// a time.
    /// </summary>
    private int _isProcessingBarcode = 0;

    #region Rendering
    private const string MenuButtonStyle = "background: #4B5563; color: #E5E7EB !important; height: 35px; min-width: 35px";
    private const string MenuItemStyle = "background: #4B5563; color: #E5E7EB !important; height: 35px; min-width: 35px; text-transform: uppercase";
    private const string DropDownIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7 10l5 5 5-5z\"/>";

    /// <summary>
    /// Hand-built render tree. Each sequence number belongs to one place in the code and must stay
    /// the same, because the renderer diffs frames by sequence. New elements need unused numbers
    /// rather than a renumbering. Inside the lines loop, sequence 65 is reused on every iteration,
    /// as repeated frames require.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Raw style block for the MudBlazor menu list and item classes used by the footer
        // dropdowns. It is emitted before the loading check, so it is present even while only the
        // title renders.
        builder.AddMarkupContent(0, "<style>\r\n    .mud-menu-list {\r\n        padding: 0 10px;\r\n        background: #1F2937;\r\n    }\r\n\r\n    .mud-menu-item {\r\n        margin: 10px 0;\r\n    }\r\n\r\n    .mud-menu-item-text {\r\n        text-transform: uppercase;\r\n        text-align: center;\r\n        font-size: .875rem;\r\n    }\r\n\r\n</style>\r\n\r\n");
        builder.OpenComponent<PageTitle>(1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(3, Title)));
        builder.CloseComponent();

        // While loading, only the style and the page title render, so nothing below reads the
        // model before LoadDocumentAsync has replaced it.
        if (isLoading)
            return;

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "style", "height: 100%; background:black; font-size: 12px");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "d-flex flex-column");
        builder.AddAttribute(8, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // header
        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex");
        builder.AddAttribute(11, "Style", "color: white; background:black");
        builder.OpenElement(12, "div");
        builder.OpenComponent<MudButton>(13);
        builder.AddComponentParameter(14, "Class", "rounded-0");
        // The back button navigates to the list without saving, so unsaved edits in the model are
        // dropped.
        builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(18, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(19, "\r\n\r\n                ");
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "d-flex flex-grow-1 px-1 flex-column");
        builder.AddAttribute(22, "style", "font-size: 11px; overflow: hidden;");
        builder.OpenElement(23, "div");
        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "style", "text-align: center; color: white; font-weight: bold; font-style: italic;");
        builder.AddContent(26, DocumentTitle);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(27, "\r\n                    ");
        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "style", "overflow: hidden; text-overflow: ellipsis; color: #E5E7EB;");
        builder.OpenElement(30, "div");
        builder.AddMarkupContent(31, "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ");
        // Null-conditional reads keep the header rendering when the loaded document has no origin
        // location or customer.
        builder.AddContent(32, offlineShipmentModel?.OriginLocation?.Name);
        builder.CloseElement();
        builder.AddMarkupContent(33, "\r\n                        ");
        builder.OpenElement(34, "div");
        builder.AddMarkupContent(35, "<i class=\"fa-sharp fa-light fa-user mr-1\"></i> ");
        builder.AddContent(36, offlineShipmentModel?.Customer?.Name);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(37, "\r\n\r\n\r\n\r\n\r\n                ");
        builder.OpenElement(38, "div");
        builder.OpenComponent<MudButton>(39);
        builder.AddComponentParameter(40, "Class", "rounded-0");
        builder.AddComponentParameter(41, "Style", "width: 48px; height: 48px; min-width:0");
        // Forwards the click to the settings callback cascaded from the parent layout.
        builder.AddComponentParameter(42, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(43, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(44, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(45, "\r\n\r\n            ");

        // body
        builder.OpenElement(46, "div");
        builder.AddAttribute(47, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(48, "style", "overflow: hidden");
        builder.OpenElement(49, "div");
        builder.AddAttribute(50, "class", "relative d-flex flex-column");
        builder.OpenElement(51, "div");
        builder.AddAttribute(52, "class", "w-100 p-2 d-flex align-center justify-center");
        builder.AddAttribute(53, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
        builder.OpenElement(54, "span");
        builder.AddMarkupContent(55, "<i class=\"fa-sharp fa-light fa-tag mr-1\"></i> ");
        builder.OpenElement(56, "span");
        builder.AddContent(57, OperationDescription);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(58, "\r\n\r\n                ");
        builder.OpenElement(59, "div");
        builder.AddAttribute(60, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(61, "style", " overflow: auto");
        builder.OpenElement(62, "div");
        builder.AddAttribute(63, "class", "p-1 d-flex flex-column flex-grow-1");
        builder.AddAttribute(64, "style", "background-color: " + Colors.Gray.Lighten3 + ";");
        // Each line renders as an OfflineShipmentLineComponent. Its callbacks let the component
        // ask this page to remove an empty line or to add or edit allocations.
        if (offlineShipmentModel != null)
        {
            foreach (var offlineShipmentLine in offlineShipmentModel.OfflineShipmentLines)
            {
                builder.OpenComponent<OfflineShipmentLineComponent>(65);
                builder.AddComponentParameter(66, "OfflineShipmentLine", offlineShipmentLine);
                // Passed as a plain Action rather than an EventCallback, so no automatic re-render
                // follows; the handler calls StateHasChanged itself.
                builder.AddComponentParameter(67, "OnOfflineShipmentLineAllocationDeleted", new Action<OfflineShipmentLineModel>(HandleOfflineShipmentLineAllocationDeleted));
                builder.AddComponentParameter(68, "OnAddOfflineShipmentLineAllocationClick", EventCallback.Factory.Create<OfflineShipmentLineModel>(this, HandleAddOfflineShipmentLineAllocationClick));
                builder.AddComponentParameter(69, "OnEditOfflineShipmentLineAllocationClick", EventCallback.Factory.Create<(OfflineShipmentLineModel, OfflineShipmentLineAllocationModel)>(this, HandleEditOfflineShipmentLineAllocationClick));
                // Selection compares references, so after a reload only the line re-picked by
                // LoadOfflineShipmentAsyncCore shows as selected.
                builder.AddComponentParameter(70, "IsSelected", selectedLine == offlineShipmentLine);
                builder.AddComponentParameter(71, "IsViewMode", isViewMode);
                // The lambda captures the per-iteration loop variable, so each click selects its
                // own line.
                builder.AddComponentParameter(72, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => HandleLineClick(offlineShipmentLine)));
                builder.CloseComponent();
            }
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(73, "\r\n\r\n                ");

        // footer
        builder.OpenElement(74, "div");
        builder.AddAttribute(75, "class", "d-flex justify-content-between p-1");
        builder.AddAttribute(76, "style", "color: #E5E7EB; background:#1F2937;");
        builder.OpenElement(77, "div");
        // In view mode the add, pack and delete buttons are left out entirely rather than
        // disabled.
        if (!isViewMode)
        {
            builder.OpenComponent<MudButton>(78);
            builder.AddComponentParameter(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddProduct));
            builder.AddComponentParameter(80, "Style", MenuButtonStyle);
            builder.AddComponentParameter(81, "Class", "rounded-0");
            builder.AddAttribute(82, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(83, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
            builder.CloseComponent();
            builder.AddMarkupContent(84, "\r\n                            ");
            builder.OpenComponent<MudButton>(85);
            builder.AddComponentParameter(86, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PackLines));
            builder.AddComponentParameter(87, "Style", MenuButtonStyle);
            builder.AddComponentParameter(88, "Class", "rounded-0");
            builder.AddAttribute(89, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(90, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i>")));
            builder.CloseComponent();
            builder.OpenComponent<MudButton>(91);
            // Mirrors the guards in DeleteSelectedDocumentLine: only a selected line with no
            // ordered quantity, such as an extra product added by scanning, can be deleted.
            builder.AddComponentParameter(92, "Disabled", selectedLine == null || selectedLine.OrderedQuantity > 0);
            builder.AddComponentParameter(93, "Variant", Variant.Filled);
            builder.AddComponentParameter(94, "Size", Size.Small);
            builder.AddComponentParameter(95, "Style", "min-width: 35px; height: 35px; background-color: #a50d0d !important; color: #E5E7EB !important;");
            builder.AddComponentParameter(96, "Class", "p-1 ml-3 rounded-0");
            builder.AddComponentParameter(97, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => DeleteSelectedDocumentLine()));
            builder.AddAttribute(98, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(99, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.AddMarkupContent(100, "\r\n\r\n\r\n                    ");
        builder.OpenElement(101, "div");

        // print menu
        builder.OpenComponent<MudButtonGroup>(102);
        builder.AddComponentParameter(103, "Class", "ml-3");
        builder.AddAttribute(104, "ChildContent", (RenderFragment)(groupBuilder =>
        {
            groupBuilder.OpenComponent<MudButton>(105);
            groupBuilder.AddComponentParameter(106, "Style", MenuButtonStyle);
            groupBuilder.AddComponentParameter(107, "Class", "rounded-0");
            groupBuilder.AddAttribute(108, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(109, "<i class=\"fa-sharp fa-light fa-print\"></i>")));
            groupBuilder.CloseComponent();
            groupBuilder.AddMarkupContent(110, "\r\n                            ");
            groupBuilder.OpenComponent<MudMenu>(111);
            groupBuilder.AddComponentParameter(112, "Class", "rounded-0");
            groupBuilder.AddComponentParameter(113, "Style", MenuButtonStyle);
            groupBuilder.AddComponentParameter(114, "Icon", DropDownIcon);
            groupBuilder.AddAttribute(115, "ChildContent", (RenderFragment)(menuBuilder =>
            {
                // Printing the document needs a server Id, so this item is hidden until the
                // document has been saved.
                if (offlineShipmentModel?.Id != null)
                {
                    menuBuilder.OpenComponent<MudMenuItem>(116);
                    menuBuilder.AddComponentParameter(117, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintDocument(offlineShipmentModel.Id.Value)));
                    menuBuilder.AddComponentParameter(118, "Class", "rounded-0");
                    menuBuilder.AddComponentParameter(119, "Style", MenuItemStyle);
                    menuBuilder.AddAttribute(120, "ChildContent", (RenderFragment)(content => content.AddContent(121, "Documento")));
                    menuBuilder.CloseComponent();
                }
                menuBuilder.OpenComponent<MudMenuItem>(122);
                // Null asks TryPrintSsccCode to print every pallet label of the document instead
                // of one code.
                menuBuilder.AddComponentParameter(123, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintSsccCode(null)));
                menuBuilder.AddComponentParameter(124, "Class", "rounded-0");
                menuBuilder.AddComponentParameter(125, "Style", MenuItemStyle);
                menuBuilder.AddAttribute(126, "ChildContent", (RenderFragment)(content => content.AddContent(127, "Todas as Etiquetas")));
                menuBuilder.CloseComponent();
                menuBuilder.AddMarkupContent(128, "\r\n                                ");
                menuBuilder.OpenComponent<MudMenuItem>(129);
                menuBuilder.AddComponentParameter(130, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, TryPrintLastSsccCode));
                menuBuilder.AddComponentParameter(131, "Class", "rounded-0");
                menuBuilder.AddComponentParameter(132, "Style", MenuItemStyle);
                menuBuilder.AddAttribute(133, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(134, "Última Etiqueta")));
                menuBuilder.CloseComponent();
            }));
            groupBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        // save menu
        if (!isViewMode)
        {
            builder.OpenComponent<MudButtonGroup>(135);
            builder.AddComponentParameter(136, "Class", "ml-3");
            builder.AddAttribute(137, "ChildContent", (RenderFragment)(groupBuilder =>
            {
                groupBuilder.OpenComponent<MudButton>(138);
                groupBuilder.AddComponentParameter(139, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveCurrent));
                groupBuilder.AddComponentParameter(140, "Class", "rounded-0");
                groupBuilder.AddComponentParameter(141, "Style", MenuButtonStyle);
                groupBuilder.AddAttribute(142, "ChildContent", (RenderFragment)(content => content.AddContent(143, "Gravar")));
                groupBuilder.CloseComponent();
                groupBuilder.AddMarkupContent(144, "\r\n                                ");
                groupBuilder.OpenComponent<MudMenu>(145);
                groupBuilder.AddComponentParameter(146, "Class", "rounded-0");
                groupBuilder.AddComponentParameter(147, "Style", MenuButtonStyle);
                groupBuilder.AddComponentParameter(148, "Icon", DropDownIcon);
                groupBuilder.AddAttribute(149, "ChildContent", (RenderFragment)(menuBuilder =>
                {
                    if (ShowSaveAndClose)
                    {
                        menuBuilder.OpenComponent<MudMenuItem>(150);
                        menuBuilder.AddComponentParameter(151, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndClose));
                        menuBuilder.AddComponentParameter(152, "Class", "rounded-0");
                        menuBuilder.AddComponentParameter(153, "Style", "background: #4CAF50; color: #E5E7EB !important; height: 35px; min-width: 35px; text-transform: uppercase");
                        menuBuilder.AddAttribute(154, "ChildContent", (RenderFragment)(content => content.AddContent(155, "Finalizar")));
                        menuBuilder.CloseComponent();
                    }
                    if (ShowCancelDocument)
                    {
                        menuBuilder.OpenComponent<MudMenuItem>(156);
                        menuBuilder.AddComponentParameter(157, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelDocument));
                        menuBuilder.AddComponentParameter(158, "Class", "rounded-0");
                        menuBuilder.AddComponentParameter(159, "Style", "background: #FF6B6B; color: #E5E7EB !important; height: 35px; min-width: 35px; text-transform: uppercase");
                        menuBuilder.AddAttribute(160, "ChildContent", (RenderFragment)(content => content.AddContent(161, "Cancelar Documento")));
                        menuBuilder.CloseComponent();
                    }
                }));
                groupBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
    #endregion

    #region Lifecycle
    /// <summary>
    /// The three guards run before the loader is shown. Each failure shows an error and navigates
    /// back without subscribing to any event, so DisposeAsync then has nothing to remove.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (string.IsNullOrEmpty(Barcode))
        {
            Snackbar.Add($"Erro interno: Referencia vazia", Severity.Error, config => config.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }
        if (CurrentTerminal == null)
        {
            Snackbar.Add($"Erro interno: Terminal não definido", Severity.Error, config => config.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }
        if (CurrentTerminal.Series == null)
        {
            Snackbar.Add($"Erro interno: Serie não definida", Severity.Error, config => config.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        isLoading = true;
        ChangeLoaderVisibility.Invoke(true);
        // The processor and the company are ready before the scanned-text subscription below, so
        // the first scan finds both in place.
        await BarcodeProcessor.InitializeAsync();

        _company = await CompanyService.GetAsync();

        // Paired with the unsubscription in DisposeAsync; HandleTextInputAction itself checks view
        // mode on every call.
        LayoutService.OnTextInputAction += HandleTextInputAction;
        await LoadDocumentAsync(Barcode);
        // The update handler is registered only when the loaded document is read-only. An editable
        // page registers none, so outside updates do not replace local edits while it stays open.
        if (isViewMode)
        {
            _offlineShipmentUpdatedRegistration = EntityEventStore.RegisterHandler<EntityUpdatedEvent<OfflineShipment, Guid>>(evt =>
            {
                // Events about other shipments are ignored.
                if (offlineShipmentModel?.Id != evt.EntityId) return;
                // The reload is started without awaiting. It passes isLocked as true, so the
                // refreshed model stays read-only even if its status is Open, and
                // LoadOfflineShipmentAsyncCore re-renders the page itself.
                _ = LoadOfflineShipmentAsync(evt.EntityId, true);
            });
        }
        
        isLoading = false;
        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// Receives every text the layout reports. Read-only documents drop it. A dialog that set
    /// _dialogTextInputHandler takes it instead of barcode processing. Otherwise it passes through
    /// the single-flight guard in TryProcessBarcodeAsync, and the page re-renders only when that
    /// scan was handled.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        if (isViewMode)
            return;

        if (_dialogTextInputHandler != null)
        {
            await _dialogTextInputHandler.Invoke(text);
            return;
        }

        var handled = await TryProcessBarcodeAsync(text);
        if (handled)
            StateHasChanged();
    }

    /// <summary>
    /// Only lines with no ordered quantity can be removed. The footer button's EventCallback
    /// re-renders the page after this returns.
    /// </summary>
    protected void DeleteSelectedDocumentLine()
    {
        if (selectedLine == null) return;
        if (selectedLine.OrderedQuantity > 0) return;

        // IndexOf is -1 when the selected line is not in the current list; nothing is removed
        // then.
        int index = offlineShipmentModel.OfflineShipmentLines.IndexOf(selectedLine);
        if (index == -1) return;
        
        offlineShipmentModel.OfflineShipmentLines.RemoveAt(index);
    }
    #endregion

    #region Document Operations
    /// <summary>
    /// Reloads by Id. It is used after saves and by the entity-update handler, and shares
    /// LoadOfflineShipmentAsyncCore with the barcode load.
    /// </summary>
    protected async Task LoadOfflineShipmentAsync(Guid id, bool isLocked = false)
    {
        await LoadOfflineShipmentAsyncCore(async () => await OfflineShipmentService.FindByIdAsync(id, OfflineShipmentUtil.Includes), isLocked);
    }

    /// <summary>
    /// Initial load by the route barcode, called once from OnInitializedAsync.
    /// </summary>
    protected async Task LoadDocumentAsync(string barcode, bool isLocked = false)
    {
        await LoadOfflineShipmentAsyncCore(async () => await OfflineShipmentService.FindByBarcodeAsync(barcode, OfflineShipmentUtil.Includes), isLocked);
    }

    /// <summary>
    /// Takes the lookup as a delegate, so loads by Id and by barcode share the not-found handling,
    /// the selection carry-over and the lock flag.
    /// </summary>
    private async Task LoadOfflineShipmentAsyncCore(Func<Task<OfflineShipment>> loadOfflineShipmentFunc, bool isLocked = false)
    {
        var offlineShipment = await loadOfflineShipmentFunc();
        // When nothing is found, an error is shown and the page returns to the list; the current
        // model is left as it was.
        if (offlineShipment == null)
        {
            Snackbar.Add($"Erro interno: Documento não encontrado", Severity.Error, config => config.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        // A fresh model replaces the old one, so any unsaved edits are discarded; the selection
        // moves to the line of the same product in the new model.
        OfflineShipmentModel model = new(offlineShipment);
        var previousProductId = selectedLine?.Product?.Id;
        selectedLine = previousProductId == null
            ? null
            : model.OfflineShipmentLines.FirstOrDefault(dl => dl.Product?.Id == previousProductId);
        // A false argument leaves the new model's lock flag as its constructor set it; this line
        // only ever sets the lock.
        if (isLocked)
            model.IsLocked = true;
        offlineShipmentModel = model;
        
        // Explicit re-render, needed because the unawaited reload from the entity-update handler
        // has no EventCallback to trigger one.
        StateHasChanged();
    }

    /// <summary>
    /// Prints the document with the terminal's options for DocumentType.EXId and does nothing when
    /// those options are not valid. A false result or an exception becomes an error snackbar, and
    /// exceptions are also written to the browser console with their stack trace.
    /// </summary>
    private async Task TryPrintDocument(Guid documentId)
    {
        using var _ = LayoutService.BeginBusy();
        var printOptions = CurrentTerminal.GetDocumentPrintOptions (DocumentType.EXId);

        // IsValid is what makes the null-forgiving reads of the printer terminal, printer and
        // report below hold.
        if (printOptions.IsValid())
        {
            try
            {
                var success = await ApiPrintServerService.PrintOfflineShipmentAsync(
                    printOptions.PrinterTerminalId!.Value,
                    documentId,
                    printOptions.Printer!,
                    printOptions.ReportFileId!,
                    printOptions.NumCopies);

                if (!success)
                {
                    Snackbar.Add("Ocorreu um erro ao imprimir o documento", Severity.Error,
                        config => config.SnackbarVariant = Variant.Filled);
                }
            }
            catch (Exception e)
            {
                Snackbar.Add($"Erro impressão: {e.Message}", Severity.Error,
                    config => config.SnackbarVariant = Variant.Filled);
                
                await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {e.Message}\n{e.StackTrace}");
            }
        }
    }

    /// <summary>
    /// Collects the distinct, non-blank handling-unit identifiers across all allocations and prints
    /// the label of only the greatest one. With none, a warning is shown and nothing is printed.
    /// </summary>
    private async Task TryPrintLastSsccCode()
    {
        using var _ = LayoutService.BeginBusy();
        var ssccCodes = offlineShipmentModel.OfflineShipmentLines
            .SelectMany(x => x.OfflineShipmentLineAllocations)
            .Select(x => x.HandlingUnitIdentifier)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Distinct()
            .ToList();

        if (ssccCodes.Count == 0)
        {
            Snackbar.Add($"Nenhum volume paletizado para imprimir", Severity.Warning, config => config.SnackbarVariant = Variant.Filled);
            return;
        }

        // String order is used: for identifiers of equal length made of digits it matches numeric
        // order, so "00012" wins over "00009".
        var last_ssccCode = ssccCodes
            .OrderByDescending(x => x)
            .First();
        
        Snackbar.Add($"A imprimir {last_ssccCode}", Severity.Warning, config => config.SnackbarVariant = Variant.Filled);
        await TryPrintSsccCode(last_ssccCode);
    }

    /// <summary>
    /// Prints pallet labels using the terminal's pallet-label printer terminal, printer and report,
    /// and does nothing when any of the three is missing. A null code prints every label of the
    /// document; otherwise only that code's label is printed, one copy. The document Id is read
    /// with a null-forgiving access, so for an unsaved document the read throws inside the try and
    /// the catch reports it.
    /// </summary>
    private async Task TryPrintSsccCode(string? ssccCode = null)
    {
        using var _ = LayoutService.BeginBusy();
        if (CurrentTerminal.ExpPalletLabelPrinterTerminalId != null &&
            !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelPrinter) &&
            !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelReport))
        {
            try
            {
                var success = await ApiPrintServerService.PrintOfflinePalletLabelsAsync(
                    CurrentTerminal.ExpPalletLabelPrinterTerminalId.Value,
                    offlineShipmentModel.Id!.Value,
                    CurrentTerminal.ExpPalletLabelPrinter!,
                    CurrentTerminal.ExpPalletLabelReport!,
                    1, ssccCodes: ssccCode == null ? null : [ssccCode]);

                if (!success)
                {
                    Snackbar.Add("Ocorreu um erro ao imprimir as etiquetas", Severity.Error,
                        config => config.SnackbarVariant = Variant.Filled);
                }
            }
            catch (Exception e)
            {
                Snackbar.Add($"Erro impressão: {e.Message}", Severity.Error,
                    config => config.SnackbarVariant = Variant.Filled);
                
                await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {e.Message}\n{e.StackTrace}");
            }
        }
    }

    /// <summary>
    /// Wraps the shared SSCC factory. It returns the new code, or shows the first error and returns
    /// null so that PackLines can stop.
    /// </summary>
    private async Task<string?> TryCreateSsccCodeAsync()
    {
        var result = await OfflineShipmentUtil.TryCreateSsccCodeAsync(_company, SequenceCounterService);
        if (result.Ok)
            return result.Value;

        Snackbar.Add(result.FirstErrorMessage(), Severity.Error,
            config => config.SnackbarVariant = Variant.Filled);
        return null;
    }

    /// <summary>
    /// Every packable allocation without a handling unit gets an SSCC, with one new code per
    /// product shared by all of that product's allocations. The document is then saved, reloaded
    /// and each new label printed. Example: allocations A1 and A2 of product P and B1 of product Q
    /// yield two codes, one on A1 and A2 and one on B1.
    /// </summary>
    public async Task PackLines()
    {
        using var _ = LayoutService.BeginBusy();
        
        var allocationsToPack = offlineShipmentModel.OfflineShipmentLines
            .SelectMany(dl => dl.OfflineShipmentLineAllocations)
            .Where(dla => dla.CanBePacked && string.IsNullOrWhiteSpace(dla.HandlingUnitIdentifier))
            .ToList();

        if (allocationsToPack.Count() == 0)
        {
            Snackbar.Add($"Não existem produtos para acondicionar", Severity.Warning, config => config.SnackbarVariant = Variant.Filled);
            return;
        }

        var groups = allocationsToPack
            .GroupBy(dla => dla.Product.Id)
            .Select(g => g.ToList());

        var created = new List<string>();
        // Create one HU per product group and assign it to all allocations in that group
        foreach (var group in groups)
        {
            // create a new SSCC for this document
            var ssccCode = await TryCreateSsccCodeAsync();
            // Stops at the first SSCC failure. Groups already processed keep their new identifiers
            // in the model, but nothing is saved or printed.
            if (ssccCode == null) return;

            created.Add(ssccCode);

            foreach (var allocation in group)
            {
                allocation.HandlingUnitIdentifier = ssccCode;
            }
        }

        
        // The save validates and stores the new identifiers; when it fails they stay only in the
        // unsaved model and no label is printed.
        var savedId = await SaveAsync();
        if (savedId == null) return;

        // The model is replaced by the saved state before printing, so the labels refer to
        // identifiers already stored on the server.
        await LoadOfflineShipmentAsync(savedId.Value);
        // Labels are printed one at a time, in the order the codes were created.
        foreach (var ssccCode in created)
            await TryPrintSsccCode(ssccCode);
    }
    #endregion

    #region Line Selection & UI State
    /// <summary>
    /// Reference into offlineShipmentModel.OfflineShipmentLines. It drives the highlight, the scan
    /// prompt, the delete button and the lot branch of ProcessBarcodeAsync.
    /// </summary>
    private OfflineShipmentLineModel? selectedLine;
    /// <summary>
    /// While true, BuildRenderTree renders only the style and the title.
    /// </summary>
    private bool isLoading = false;

    /// <summary>
    /// Removes a line after its last allocation was deleted, but only when nothing was ordered for
    /// it. A null allocation list counts as empty, because the null-conditional comparison is then
    /// false.
    /// </summary>
    private void HandleOfflineShipmentLineAllocationDeleted(OfflineShipmentLineModel offlineShipmentLine)
    {
        if (offlineShipmentLine.OrderedQuantity > 0)
            return;
            
        if (offlineShipmentLine.OfflineShipmentLineAllocations?.Count > 0)
            return;
            
        offlineShipmentModel.OfflineShipmentLines.Remove(offlineShipmentLine);
        StateHasChanged();
    }

    private void HandleLineClick(OfflineShipmentLineModel offlineShipmentLine)
    {
        SelectOfflineShipmentLine(offlineShipmentLine);
    }

    /// <summary>
    /// Skips the re-render when the clicked line is already selected.
    /// </summary>
    private void SelectOfflineShipmentLine(OfflineShipmentLineModel offlineShipmentLine)
    {
        if (selectedLine == offlineShipmentLine)
            return;
            
        selectedLine = offlineShipmentLine;
        StateHasChanged();
    }

    /// <summary>
    /// Opens the quantity dialog at the top of the screen. A confirmed decimal is returned;
    /// cancelling, or any other result, gives null, which both callers replace with 1.
    /// </summary>
    private async Task<decimal?> ShowQuantityDialog(decimal defaultQuantity = 0)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };
        var parameters = new DialogParameters<QuantityDialog> { { x => x.Quantity, 1M } };

        var dialog = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is { Data: decimal quantity })
        {
            return quantity;
        }

        return null;
    }
    #endregion

    #region Barcode Processing
    protected async Task ShowCodeNotFound()
    {
        await ShowErrorWithSound("Codigo não encontrado");
    }

    /// <summary>
    /// Error snackbar plus an audio cue through a JavaScript function named playAudio, which has to
    /// exist in the host page.
    /// </summary>
    protected async Task ShowErrorWithSound(string message)
    {
        Snackbar.Add(message, Severity.Error, config => config.SnackbarVariant = Variant.Filled);
        await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
    }

    /// <summary>
    /// Single-flight guard. Exchange sets the flag and returns its old value, so a scan that
    /// arrives while another is still awaiting dialogs or services returns false and is dropped,
    /// not queued. The finally clears the flag even when processing throws.
    /// </summary>
    private async Task<bool> TryProcessBarcodeAsync(string? barcode)
    {
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
            return false;

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// Turns one scanned text into a change. A handling-unit code loads the single stock level
    /// found for that unit at the origin location. A code with no product is taken as a lot for the
    /// selected line's last allocation. A product code adds an allocation with quantity 1 and, for
    /// GS1 or DraralixBoxQR, the lot and best-before date it carries. Returns true when something
    /// changed; exceptions become a snackbar and false.
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        try
        {
            // Read before any await, so the lot branch targets the allocation that was last on the
            // selected line when the scan arrived.
            var offlineShipmentLineAllocation = selectedLine?.OfflineShipmentLineAllocations?.LastOrDefault();
            
            // Without an origin location every scan is rejected without a message, since stock
            // lookups are scoped to that location.
            if (offlineShipmentModel.OriginLocation == null) return false;

            var parseResult = await BarcodeProcessor.ProcessOutgoing(barcodeText);
            
            // A GS1 code that did not parse into data counts as an unknown code.
            if (parseResult.BarcodeType == BarcodeType.GS1 && parseResult.Gs1Data == null)
            {
                await ShowCodeNotFound();
                return false;
            }

            Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");
            if (parseResult.BarcodeType == BarcodeType.HandlingUnit)
            {
                var stockLevels = await InventoryService.GetStockLevelsAsync(new InventoryFilter
                {
                    HandlingUnitId = parseResult.HandlingUnitId!.Value,
                    LocationIds = [offlineShipmentModel.OriginLocation.Id!.Value]
                });
            
                // With zero or several stock levels for the unit, the scan is rejected without a
                // message. With exactly one, its product, packaging, lot, best-before date and
                // quantity prefill the new allocation.
                if (stockLevels.Count == 1)
                {
                    var sl = stockLevels.First();
                    await LoadProductAsync(sl.Product.Id!.Value, sl.ProductPackaging?.Id, sl.Lot?.Code, sl.Lot?.BestBeforeDate, sl.Quantity);
                    StateHasChanged();
                    return true;
                }
            
                return false;
            }

            // No product was recognized, so the text may be a lot code. It is accepted only when
            // the selected line has an allocation and that allocation's product is lot-tracked.
            if (parseResult.ProductId == null)
            {
                if (offlineShipmentLineAllocation == null)
                {
                    await ShowCodeNotFound();
                    return false;
                }

                if (offlineShipmentLineAllocation.Product.StockTrackingType.Code != "lot")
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

                    // The GS1 variable count supplies the quantity. When it is absent or zero, the
                    // quantity dialog asks, and cancelling the dialog gives 1.
                    decimal quantity = parseResult.Gs1Data!.VariableCount ?? 0;
                    if (quantity == 0)
                        quantity = await ShowQuantityDialog(1) ?? 1;
                        
                    // This branch edits the existing allocation in place rather than adding one,
                    // replacing its lot and quantity.
                    offlineShipmentLineAllocation.LotCode = parseResult.Gs1Data!.BatchOrLot!;
                    offlineShipmentLineAllocation.Quantity = quantity;
                    StateHasChanged();
                    return true;
                }
                
                // Text that is not GS1 is taken whole as the lot code, with its quantity asked for
                // in the dialog.
                var lot_quantity = await ShowQuantityDialog(1) ?? 1;
                offlineShipmentLineAllocation.LotCode = barcodeText;
                offlineShipmentLineAllocation.Quantity = lot_quantity;
                StateHasChanged();
                return true;
            }
            
            if (parseResult.BarcodeType == BarcodeType.GS1)
            {
                if (parseResult.Gs1Data == null)
                    return false;
                
                // Quantity 1 is passed; LoadProductAsync converts it by the line's unit factor and
                // clamps it to the allowed range.
                decimal quantity = 1;
                await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, parseResult.Gs1Data.BatchOrLot, parseResult.Gs1Data.BestBeforeDate, quantity);
                StateHasChanged();
                return true;
            }

            if (parseResult.BarcodeType == BarcodeType.DraralixBoxQR)
            {
                if (parseResult.DraralixBoxQrData == null)
                    return false;
                
                decimal quantity = 1;
                await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, parseResult.DraralixBoxQrData.LotCode, parseResult.DraralixBoxQrData.BestBeforeDate, quantity);
                StateHasChanged();
                return true;
            }

            // Other product codes carry no lot or date, so the allocation starts without them.
            await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, null, null, 1);
            StateHasChanged();
            
            return true;
        }
        catch (Exception e)
        {
            Snackbar.Add($"Erro interno ao ler codigo barras: {e.Message}", Severity.Error,
                config => config.SnackbarVariant = Variant.Filled);

            return false;
        }
    }
    #endregion

    #region Product & Dialog Management
    /// <summary>
    /// Adds one allocation for a product and creates its line when needed. On a document with
    /// ordered quantities, a product not yet on it needs confirmation unless confirm is false. The
    /// quantity is converted to the line's unit, capped at the ordered quantity and raised to at
    /// least 1. The allocation detail dialog must then be confirmed before the allocation, and any
    /// new line, is added and the line selected.
    /// </summary>
    protected async Task LoadProductAsync(Guid productId, Guid? productPackagingId, string? lotCode, DateTime? bestBeforeDate, decimal quantity, bool confirm = true)
    {
        var product = await ProductService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
        // An unknown product ends the call without a message.
        if (product == null) return;
        
        ProductModel selectedProductModel = new(product);
        
        // Lines are matched by product Id, so a product already on the document gets its new
        // allocation on that existing line.
        var offlineShipmentLine = offlineShipmentModel.OfflineShipmentLines.FirstOrDefault(dl => dl.Product.Id == productId);

        bool insertLine = false;
        if (offlineShipmentLine == null)
        {
            Console.WriteLine("documentLine is null");

            // The extra-product question applies only when some line has an ordered quantity; a
            // document with none accepts any product without asking.
            bool hasAnyOrderedQuantity = offlineShipmentModel.OfflineShipmentLines.Any(dl => dl.OrderedQuantity > 0);
            if (confirm && hasAnyOrderedQuantity)
            {
                var addProduct = await DialogService.ShowMessageBoxAsync(
                    "Adicionar produto extra?",
                    $"O produto {selectedProductModel.Name} não está reservado para este documento.\n Tem a certeza de que o quer adicionar??",
                    yesText: "Sim",
                    noText: "Não"
                );
                if (addProduct != true)
                    return;
            }

            offlineShipmentLine = new OfflineShipmentLineModel
            {
                Product = selectedProductModel
            };
            
            // Defaults to the product's sales unit; when no option matches, the product's base unit
            // (the first sales option) is used.
            var salesUomOption = offlineShipmentLine.SalesUomOptions.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultSalesUOMId);
            // First throws when the product has no sales unit options; the exception reaches the
            // caller, which in ProcessBarcodeAsync becomes a snackbar.
            offlineShipmentLine.SelectedUomOption = salesUomOption ?? offlineShipmentLine.SalesUomOptions.First();

            insertLine = true;
        }

        ProductPackagingModel? productPackaging = null;
        // The packaging Id has to belong to the product, because First throws when no packaging
        // matches.
        if (productPackagingId != null)
        {
            productPackaging = (selectedProductModel.ProductPackagings ?? new ObservableCollection<ProductPackagingModel>())
                .First(pp => pp.Id == productPackagingId);
        }

        // Example: quantity 24 with a unit whose ToBaseFactor is 12 gives 2, and an ordered
        // quantity of 1 caps it at 1. A quantity of 6 gives 0.5, which the Math.Max below raises
        // to 1. AddProduct passes 0, which also ends as 1.
        decimal normalizedQuantity = quantity / offlineShipmentLine.SelectedUomOption!.ToBaseFactor;
        if (offlineShipmentLine.OrderedQuantity > 0)
        {
            normalizedQuantity = Math.Min(normalizedQuantity, offlineShipmentLine.OrderedQuantity);
            Console.WriteLine($"normalizedQuantity2: {normalizedQuantity}");
        }
        normalizedQuantity = Math.Max(normalizedQuantity, 1);
        
       
        // A new allocation starts with an empty handling-unit identifier, so PackLines treats it
        // as not yet packed.
        var offlineShipmentLineAllocationModel = new OfflineShipmentLineAllocationModel
        {
            Product = selectedProductModel,
            LotCode = lotCode ?? string.Empty,
            BestBeforeDate = bestBeforeDate,
            HandlingUnitIdentifier = string.Empty,
            ProductPackaging = productPackaging?.GetEntity(),
            Quantity = normalizedQuantity,
            UOM = offlineShipmentLine.UOM
        };
        offlineShipmentLineAllocationModel.SelectedUomOption = offlineShipmentLine.SelectedUomOption;

        // The dialog receives entity snapshots of the allocation and the line. A null result, when
        // the dialog closes without one, drops the allocation and, for a new product, the line as
        // well.
        var result = await ShowOfflineShipmentLineAllocationDetailDialog(offlineShipmentLineAllocationModel.GetEntity(), offlineShipmentLine.GetEntity());
        if (result == null) return;

        offlineShipmentLine.OfflineShipmentLineAllocations.Add(offlineShipmentLineAllocationModel);
        // The line's quantity is recalculated after its allocation list changes.
        offlineShipmentLine.RecalculateQuantity();

        // A new line is appended only after the dialog was confirmed, so a cancelled dialog leaves
        // no empty line behind.
        if (insertLine)
        {
            offlineShipmentModel.OfflineShipmentLines.Add(offlineShipmentLine);
        }

        SelectOfflineShipmentLine(offlineShipmentLine);
    }

    /// <summary>
    /// Opens a full-screen product search that leaves out products already on the document, is
    /// limited to ProductType.PackagedEggId, and enables the has-stock filter for the origin
    /// location. The chosen product goes through LoadProductAsync with quantity 0, which ends as 1.
    /// </summary>
    protected async Task AddProduct()
    {
        var excludedProductIds = offlineShipmentModel.OfflineShipmentLines
            .Where(dl => dl.Product != null)
            .Select(dl => dl.Product.Id!.Value)
            .Distinct()
            .ToList();
        
        var productFilter = new ProductFilter { ExcludedIds = excludedProductIds, ProductTypeIds = [ProductType.PackagedEggId] };
        var parameters = new DialogParameters<ProductSearchDialog>
        {
            { x => x.ProductFilter, productFilter },
            { x => x.ShowHasStockFilter, true },
            { x => x.StockLocation, offlineShipmentModel.OriginLocation },
        };

        var options = new DialogOptions { FullScreen = true};

        var dialog = await DialogService.ShowAsync<ProductSearchDialog>(null, parameters, options);
        var result = await dialog.Result;
        if (result is not { Data: Product product }) return;
        await LoadProductAsync(product.Id!.Value, null, null, null, 0);
    }

    /// <summary>
    /// Shows the allocation detail dialog full screen with the whole document as context. Returns
    /// the edited allocation, or null when the dialog closes without one.
    /// </summary>
    protected async Task<OfflineShipmentLineAllocation?> ShowOfflineShipmentLineAllocationDetailDialog(OfflineShipmentLineAllocation offlineShipmentLineAllocation, OfflineShipmentLine offlineShipmentLine)
    {
        var options = new DialogOptions { FullScreen = true };
        var parameters = new DialogParameters<OfflineShipmentLineAllocationDetailDialog>
        {
            { x => x.OfflineShipment, offlineShipmentModel.GetEntity() },
            { x => x.OfflineShipmentLine, offlineShipmentLine },
            { x => x.OfflineShipmentLineAllocation, offlineShipmentLineAllocation }
        };

        var dialog = await DialogService.ShowAsync<OfflineShipmentLineAllocationDetailDialog>(null, parameters, options);
        var result = await dialog.Result;

        // reset handler
        _dialogTextInputHandler = null;

        if (result is { Data: OfflineShipmentLineAllocation resultOfflineShipmentLineAllocation })
        {
            return resultOfflineShipmentLineAllocation;
        }

        return null;
    }

    /// <summary>
    /// While set, HandleTextInputAction hands scanned text to this handler instead of processing it
    /// as a barcode.
    /// </summary>
    private Func<string, Task>? _dialogTextInputHandler;

    /// <summary>
    /// Edits an allocation through the detail dialog and puts a new model built from the result at
    /// the same index. A cancelled dialog, or an allocation no longer in the line, leaves
    /// everything unchanged.
    /// </summary>
    protected async Task HandleEditOfflineShipmentLineAllocationClick((OfflineShipmentLineModel offlineShipmentLineModel, OfflineShipmentLineAllocationModel offlineShipmentLineAllocationModel) data)
    {
        var (offlineShipmentLineModel, offlineShipmentLineAllocationModel) = data;
        var updatedOfflineShipmentLineAllocation = await ShowOfflineShipmentLineAllocationDetailDialog(offlineShipmentLineAllocationModel.GetEntity(), offlineShipmentLineModel.GetEntity());
        if (updatedOfflineShipmentLineAllocation == null) return;
        
        int index = offlineShipmentLineModel.OfflineShipmentLineAllocations.IndexOf(offlineShipmentLineAllocationModel);
        if (index == -1) return;
        
        offlineShipmentLineModel.OfflineShipmentLineAllocations[index] = new OfflineShipmentLineAllocationModel(updatedOfflineShipmentLineAllocation);
        offlineShipmentLineModel.RecalculateQuantity();

        StateHasChanged();
    }

    /// <summary>
    /// Reuses LoadProductAsync with quantity 0. The existing line is found by product Id, so the
    /// extra-product question does not appear.
    /// </summary>
    protected async Task HandleAddOfflineShipmentLineAllocationClick(OfflineShipmentLineModel offlineShipmentLineModel)
    {
        if (offlineShipmentLineModel.Product == null)
        {
            return;
        }

        await LoadProductAsync(offlineShipmentLineModel.Product.Id!.Value, null, null, null, 0);
    }
    
    /// <summary>
    /// Lets the user pick a stock level of one product at the origin location. Returns null when
    /// there is no origin location or nothing is chosen.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel(Product product)
    {
        if (offlineShipmentModel.OriginLocation == null)
            return null;
        
        var options = new DialogOptions { FullScreen = true};
        var parameters = new DialogParameters<StockLevelSearchDialog>
        {
            { x => x.InventoryFilter, new InventoryFilter
                {
                    ProductIds = [product.Id!.Value],
                    LocationIds = [offlineShipmentModel.OriginLocation!.Id!.Value]  
                }
            },
        };
        
        var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is not { Data: StockLevel stockLevel }) return null;

        return stockLevel;
    }
    #endregion

    #region Save & Navigation
    /// <summary>
    /// Client-side navigation to the offline shipment list, without forcing a reload or replacing
    /// the history entry; unsaved edits are not kept.
    /// </summary>
    private void GoBack()
    {
        NavigationManager.NavigateTo("/scan-terminal/offline-shipments", false, false);
    }

    /// <summary>
    /// On failure, each validator wrapper shows the reason as an error snackbar and returns false.
    /// </summary>
    protected bool ValidateHeader(OfflineShipment offlineShipment)
    {
        var result = _offlineShipmentValidator.ValidateHeader(offlineShipment);
        if (!result.IsValid)
        {
            Snackbar.Add(result.Reason, Severity.Error, config => config.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }
    
    protected bool ValidateLines(OfflineShipment offlineShipment)
    {
        var result = _offlineShipmentValidator.ValidateLines(offlineShipment);
        if (!result.IsValid)
        {
            Snackbar.Add(result.Reason, Severity.Error, config => config.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Central save for save, pack, finish and cancel. It works on a clone of the model's entity,
    /// so a status change or a dropped line affects only what is sent, and a failed validation
    /// leaves the model still Open. Returns the saved Id, or null after showing why the save did
    /// not happen.
    /// </summary>
    protected async Task<Guid?> SaveAsync(OfflineShipmentStatusCode? newStatusCode = null)
    {
        try
        {
            using var _ = LayoutService.BeginBusy();
            if (offlineShipmentModel == null)
                return null;

            var offlineShipment = offlineShipmentModel.GetEntity().GetClone();
            if (newStatusCode != null)
                offlineShipment.OfflineShipmentStatusCode = newStatusCode.Value;
            
            offlineShipment.OfflineShipmentLines ??= [];
            // Lines without a product are left out of the saved document.
            offlineShipment.OfflineShipmentLines = offlineShipment.OfflineShipmentLines
                .Where(dl => dl.Product != null)
                .ToList();
            // Every save stamps today's date as the shipment date, overwriting the loaded value.
            offlineShipment.ShipmentDate = DateTime.Today;
            
            // The header is checked before the lines, so only the first failing check is reported.
            if (!ValidateHeader(offlineShipment))
                return null;
            
            if (!ValidateLines(offlineShipment))
                return null;

            var savedId = await OfflineShipmentService.SaveAsync(offlineShipment);

            return savedId;
        }
        catch (Exception e)
        {
            // The full error with its stack trace goes to the browser console; the dialog below
            // shows only messages.
            await JSRuntime.InvokeVoidAsync("console.error", $"[Save Error] {e.Message}\n{e.StackTrace}");

            StringBuilder sb = new StringBuilder();
            // Walks the inner-exception chain, so wrapped causes are shown too: an outer save
            // error wrapping a database error yields two lines.
            while (e != null)
            {
                sb.AppendLine(e.Message);
                e = e.InnerException;
            }
            
            await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + sb);

            return null;
        }
    }

    /// <summary>
    /// Saves without changing the status and reloads by the returned Id, so the page shows server
    /// state, including the Id of a newly created document.
    /// </summary>
    protected async Task SaveCurrent()
    {
        var savedId = await SaveAsync();
        if (savedId == null) return;

        await LoadOfflineShipmentAsync(savedId.Value);
        Snackbar.Add("Documento Atualizado!", Severity.Success, config => config.SnackbarVariant = Variant.Filled);
    }

    /// <summary>
    /// Finishing warns when any line's quantity is below its ordered quantity, for example 8 of 10.
    /// It then saves with status Finished, prints the document and returns to the list. A failed
    /// print only shows a snackbar; navigation still happens.
    /// </summary>
    protected async Task SaveAndClose()
    {
        if (offlineShipmentModel == null)
            return;

        if (offlineShipmentModel.OfflineShipmentLines.Any(line => line.Quantity < line.OrderedQuantity))
        {
            var result = await DialogService.ShowMessageBoxAsync("Atenção!",
                "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?",
                yesText: "Sim", noText: "Não");
            if (result != true)
                return;
        }

        var savedId = await SaveAsync(OfflineShipmentStatusCode.Finished);
        if (savedId == null) return;

        await TryPrintDocument(savedId.Value);
        
        Snackbar.Add("Documento Finalizado!", Severity.Success, config => config.SnackbarVariant = Variant.Filled);
        GoBack();
    }

    /// <summary>
    /// Asks for confirmation, then saves with status Canceled. The save still runs the header and
    /// line validation, so a document that fails it is not cancelled here.
    /// </summary>
    protected async Task CancelDocument()
    {
        if (offlineShipmentModel == null)
            return;

        var result = await DialogService.ShowMessageBoxAsync("Cancelar Documento",
            "Tem a certeza que quer cancelar o documento?", 
            yesText: "Sim", noText: "Não");
        if (result != true)
            return;

        var savedId = await SaveAsync(OfflineShipmentStatusCode.Canceled);
        if (savedId == null) return;

        Snackbar.Add("Documento Cancelado!", Severity.Success, config => config.SnackbarVariant = Variant.Filled);
        GoBack();
    }
    #endregion

    public async ValueTask DisposeAsync()
    {
        // Unsubscribing stops the layout service from calling this disposed page on later scans;
        // removing the entity event handler stops later shipment updates from reloading it.
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        // Null when the page opened editable, since the registration happens only in view mode.
        _offlineShipmentUpdatedRegistration?.Dispose();
    }
}
