/*
 * Renders a form page for creating an offline shipment and saves it. On initialization it checks
 * the cascaded terminal and its series, then loads stock-holding origin locations under the
 * terminal's location and the carrier list in parallel. It then builds an Open shipment model
 * whose PropertyChanged handler keeps the origin document and delivery address in step with the
 * chosen customer. BuildRenderTree builds the render tree by hand through header, form and footer
 * helpers, which bind directly to the shared model and OriginDocument fields. Confirm saves a
 * clone of the model with one line per outstanding origin document line, then navigates to the
 * saved shipment by its barcode.
 */
using System.ComponentModel;
using System.Text;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Pages;

/// <summary>
/// Cancel, the back button and any failed initialization return to the list at
/// /scan-terminal/offline-shipments, while a successful save navigates to the shipment's own page
/// under that path.
/// </summary>
[Route("/offline-shipments/new")]
public class OfflineShipmentNew : ComponentBase
{
    /// <summary>
    /// Set just before the data load and cleared in the finally block of OnInitializedAsync; while
    /// it is true, BuildRenderTree emits only the page title, so the form never renders against the
    /// placeholder model and empty lists.
    /// </summary>
    private bool isLoading;

    #region Injected Services
    [Inject]
    private ISnackbar Snackbar { get; set; } = null!;

    [Inject]
    private IOfflineShipmentService OfflineShipmentService { get; set; } = null!;

    [Inject]
    private NavigationManager NavigationManager { get; set; } = null!;

    [Inject]
    private ILocationService LocationService { get; set; } = null!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;

    [Inject]
    private LayoutService LayoutService { get; set; } = null!;

    [Inject]
    private IEntityEventStore EntityEventStore { get; set; } = null!;

    [Inject]
    private IDocumentService DocumentService { get; set; } = null!;

    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    [Inject]
    private ICarrierService CarrierService { get; set; } = null!;
    #endregion

    /// <summary>
    /// Cascaded callback that shows or hides a shared loading overlay; OnInitializedAsync turns it
    /// on before loading, and its finally block turns it off even after an early return.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; } = null!;

    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>
    /// Its LocationId is the parent filter for origin locations; initialization goes back to the
    /// list if the terminal or its Series is null.
    /// </summary>
    [CascadingParameter(Name = "CurrentTerminal")]
    public required TerminalModel CurrentTerminal { get; set; }

    /// <summary>
    /// Used only by ValidateHeader, which runs on the cloned entity during Save.
    /// </summary>
    OfflineShipmentValidator _offlineShipmentValidator = new OfflineShipmentValidator();
    /// <summary>
    /// Starts as an empty model so the page has a value before initialization, then
    /// OnInitializedAsync replaces it with the Open model that carries the PropertyChanged
    /// subscription; the form's callbacks write into whichever instance the field holds when they
    /// run.
    /// </summary>
    OfflineShipmentModel? OfflineShipmentModel = new OfflineShipmentModel();
    /// <summary>
    /// Stock-holding locations grouped under their parent location, keyed by the parent object;
    /// passed to LocationSelect and flattened to choose the default origin.
    /// </summary>
    public Dictionary<Location, List<Location>> OriginLocations { get; set; } = new();

    /// <summary>
    /// Filled by RefreshCarriersAsync; each entry becomes one option in the carrier select.
    /// </summary>
    public List<Carrier> Carriers { get; set; } = new();

    private string DocumentTitle => "Criar Expedição Offline";
    private void GoBack() => NavigationManager.NavigateTo("/scan-terminal/offline-shipments");

    /// <summary>
    /// Evaluated each time the footer renders, so Confirm becomes enabled as soon as both an origin
    /// location and a customer are set; Confirm checks the same rule again before saving.
    /// </summary>
    private bool CanConfirm => ValidateFields();

    #region Layout
    /// <summary>
    /// Sequence numbers are literal constants kept distinct across BuildHeader, BuildFormFields and
    /// BuildFooter so the renderer can match frames between renders; new frames need numbers not
    /// already in use.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, DocumentTitle)));
        builder.CloseComponent();

        if (isLoading)
        {
            return;
        }

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        BuildHeader(builder);

        // The outer div hides overflow and the inner div scrolls, so only the form area scrolls
        // while the header and footer stay in place.
        builder.OpenElement(35, "div");
        builder.AddAttribute(36, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(37, "style", "overflow: hidden");
        builder.OpenElement(38, "div");
        builder.AddAttribute(39, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(40, "style", " overflow: auto");
        builder.OpenElement(41, "div");
        builder.AddAttribute(42, "class", "p-3 d-flex flex-column flex-grow-1");
        builder.AddAttribute(43, "style", "color: #E5E7EB; background:#1F2937;");
        if (OfflineShipmentModel != null)
        {
            builder.OpenComponent<MudGrid>(44);
            builder.AddAttribute(45, "ChildContent", (RenderFragment)BuildFormFields);
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.CloseElement();

        BuildFooter(builder);

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        // Three cells: a back button, a centred title that hides overflow, and a settings button
        // that raises the cascaded OnTerminalSettingsClick callback.
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "Style", "color: white; background:black");

        builder.OpenElement(11, "div");
        builder.OpenComponent<MudButton>(12);
        builder.AddComponentParameter(13, "Class", "rounded-0");
        // Leaves for the list without saving, so anything entered on the form is discarded.
        builder.AddComponentParameter(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddComponentParameter(15, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(button => button.AddMarkupContent(17, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "d-flex flex-grow-1 px-1 flex-column justify-content-center");
        builder.AddAttribute(21, "style", "font-size: 11px; overflow: hidden;");
        builder.OpenElement(22, "div");
        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "style", "text-align: center; color: white; font-weight: bold; font-style: italic;");
        builder.AddContent(25, DocumentTitle);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(27, "div");
        builder.OpenComponent<MudButton>(28);
        builder.AddComponentParameter(29, "Class", "rounded-0");
        builder.AddComponentParameter(30, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddComponentParameter(31, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(32, "ChildContent", (RenderFragment)(button => button.AddMarkupContent(33, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Each field is a full-width MudItem that reads its value from the current model on every
    /// render and writes it back through a ValueChanged callback. Setting Customer this way
    /// triggers OfflineShipmentModel_PropertyChanged, which may reset the delivery address and drop
    /// the origin document.
    /// </summary>
    private void BuildFormFields(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(46);
        builder.AddComponentParameter(47, "xs", 12);
        builder.AddAttribute(48, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(49);
            item.AddAttribute(50, "ChildContent", (RenderFragment)(text => text.AddContent(51, "Armazem Origem")));
            item.CloseComponent();
            item.OpenComponent<LocationSelect>(53);
            item.AddComponentParameter(54, "LocationsByParent", OriginLocations);
            item.AddComponentParameter(55, "Value", OfflineShipmentModel.OriginLocation);
            item.AddComponentParameter(56, "ValueChanged", EventCallback.Factory.Create<Location>(this, value => OfflineShipmentModel.OriginLocation = value));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(58);
        builder.AddComponentParameter(59, "xs", 12);
        builder.AddAttribute(60, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(61);
            item.AddAttribute(62, "ChildContent", (RenderFragment)(text => text.AddContent(63, "Cliente")));
            item.CloseComponent();
            item.OpenComponent<MudField>(65);
            // Clicking anywhere on the read-only field opens the customer search dialog.
            item.AddComponentParameter(66, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SearchCustomer));
            item.AddComponentParameter(67, "readOnly", "true");
            item.AddComponentParameter(68, "Variant", Variant.Text);
            item.AddComponentParameter(69, "Adornment", Adornment.End);
            item.AddAttribute(70, "ChildContent", (RenderFragment)(field =>
            {
                field.OpenElement(71, "div");
                field.AddAttribute(72, "class", "d-flex justify-space-between cursor-pointer align-center");
                field.OpenElement(73, "span");
                field.AddContent(74, OfflineShipmentModel.Customer?.Name);
                field.CloseElement();
                field.OpenElement(76, "div");
                field.AddAttribute(77, "class", "d-flex ");
                if (OfflineShipmentModel.Customer != null)
                {
                    field.OpenElement(78, "button");
                    // Clearing the customer goes through the PropertyChanged handler, which drops
                    // an origin document that belonged to a customer and sets the delivery address
                    // to null. Default and propagation are stopped so this click does not also
                    // reach the field's handler and reopen the search dialog.
                    field.AddAttribute(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => OfflineShipmentModel.Customer = null));
                    field.AddEventPreventDefaultAttribute(80, "onclick", true);
                    field.AddEventStopPropagationAttribute(81, "onclick", true);
                    field.AddAttribute(82, "class", "mr-3");
                    field.AddMarkupContent(83, "<i class='fa-sharp fa-light fa-xmark' style=\"font-size: 20px\"></i>");
                    field.CloseElement();
                }
                field.AddMarkupContent(84, "<i class='fa-sharp fa-light fa-list ' style=\"font-size: 20px\"></i>");
                field.CloseElement();
                field.CloseElement();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(86);
        builder.AddComponentParameter(87, "xs", 12);
        builder.AddAttribute(88, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(89);
            item.AddAttribute(90, "ChildContent", (RenderFragment)(text => text.AddContent(91, "Documento Origem")));
            item.CloseComponent();
            item.OpenComponent<MudField>(93);
            // Clicking the field opens the origin document dialog, filtered by the current
            // customer.
            item.AddComponentParameter(94, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SearchOriginDocument));
            item.AddComponentParameter(95, "readOnly", "true");
            item.AddComponentParameter(96, "Variant", Variant.Text);
            item.AddComponentParameter(97, "Adornment", Adornment.End);
            item.AddAttribute(98, "ChildContent", (RenderFragment)(field =>
            {
                field.OpenElement(99, "div");
                field.AddAttribute(100, "class", "d-flex justify-space-between cursor-pointer align-center");
                field.OpenElement(101, "span");
                field.AddContent(102, OriginDocument?.Barcode);
                field.CloseElement();
                field.OpenElement(104, "div");
                field.AddAttribute(105, "class", "d-flex ");
                if (OriginDocument != null)
                {
                    field.OpenElement(106, "button");
                    // Clears the document and the customer reference text but keeps the customer
                    // and the delivery address.
                    field.AddAttribute(107, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ClearOriginDocument));
                    field.AddEventPreventDefaultAttribute(108, "onclick", true);
                    field.AddEventStopPropagationAttribute(109, "onclick", true);
                    field.AddAttribute(110, "class", "mr-3");
                    field.AddMarkupContent(111, "<i class='fa-sharp fa-light fa-xmark' style=\"font-size: 20px\"></i>");
                    field.CloseElement();
                }
                field.AddMarkupContent(112, "<i class='fa-sharp fa-light fa-list ' style=\"font-size: 20px\"></i>");
                field.CloseElement();
                field.CloseElement();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(114);
        builder.AddComponentParameter(115, "xs", 12);
        builder.AddAttribute(116, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(117);
            item.AddAttribute(118, "ChildContent", (RenderFragment)(text => text.AddContent(119, "Ref. Doc. Cliente.")));
            item.CloseComponent();
            item.OpenComponent<MudTextField<string>>(121);
            item.AddComponentParameter(122, "Immediate", true);
            // Immediate pushes each keystroke into the model; SearchOriginDocument overwrites this
            // text with the chosen document's reference, and ClearOriginDocument empties it.
            item.AddComponentParameter(123, "Value", OfflineShipmentModel.CustomerDocumentReference);
            item.AddComponentParameter(124, "ValueChanged", EventCallback.Factory.Create<string>(this, value => OfflineShipmentModel.CustomerDocumentReference = value));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(126);
        builder.AddComponentParameter(127, "xs", 12);
        builder.AddAttribute(128, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(129);
            item.AddAttribute(130, "ChildContent", (RenderFragment)(text => text.AddContent(131, "Morada Entrega")));
            item.CloseComponent();
            item.OpenComponent<MudSelect<CustomerAddressModel>>(133);
            // Disabled until a customer with a loaded address list is chosen; SearchCustomer asks
            // for CustomerAddresses so the list is present.
            item.AddComponentParameter(134, "Disabled", OfflineShipmentModel.Customer?.CustomerAddresses == null);
            // Shows the address name, or an empty string when no address is selected.
            item.AddComponentParameter(135, "ToStringFunc", new Func<CustomerAddressModel, string>(a => a?.Name ?? string.Empty));
            item.AddComponentParameter(136, "Value", OfflineShipmentModel.DeliveryCustomerAddress);
            item.AddComponentParameter(137, "ValueChanged", EventCallback.Factory.Create<CustomerAddressModel>(this, value => OfflineShipmentModel.DeliveryCustomerAddress = value));
            item.AddAttribute(138, "ChildContent", (RenderFragment)(select =>
            {
                // Without a customer or its address list the select gets no options.
                if (OfflineShipmentModel.Customer?.CustomerAddresses == null)
                {
                    return;
                }
                foreach (var customerAddress in OfflineShipmentModel.Customer.CustomerAddresses)
                {
                    select.OpenComponent<MudSelectItem<CustomerAddressModel>>(139);
                    select.AddComponentParameter(140, "Value", customerAddress);
                    select.AddAttribute(141, "ChildContent", (RenderFragment)(option => option.AddContent(142, customerAddress.Name)));
                    select.CloseComponent();
                }
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(144);
        builder.AddComponentParameter(145, "xs", 12);
        builder.AddAttribute(146, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(147);
            item.AddAttribute(148, "ChildContent", (RenderFragment)(text => text.AddContent(149, "Transportadora")));
            item.CloseComponent();
            item.OpenComponent<MudSelect<Carrier>>(151);
            item.AddComponentParameter(152, "Value", OfflineShipmentModel.Carrier);
            item.AddComponentParameter(153, "ValueChanged", EventCallback.Factory.Create<Carrier>(this, value => OfflineShipmentModel.Carrier = value));
            item.AddAttribute(154, "ChildContent", (RenderFragment)(select =>
            {
                // One option per loaded carrier, labelled with its Name.
                foreach (var carrier in Carriers)
                {
                    select.OpenComponent<MudSelectItem<Carrier>>(155);
                    select.AddComponentParameter(156, "Value", carrier);
                    select.AddAttribute(157, "ChildContent", (RenderFragment)(option => option.AddContent(158, carrier.Name)));
                    select.CloseComponent();
                }
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(160);
        builder.AddComponentParameter(161, "xs", 12);
        builder.AddAttribute(162, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudText>(163);
            item.AddAttribute(164, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(165, "Matrícula")));
            item.CloseComponent();
            // Free text; ValidateFields does not require a value here.
            item.OpenComponent<MudTextField<string>>(167);
            item.AddComponentParameter(168, "Variant", Variant.Text);
            item.AddComponentParameter(169, "Value", OfflineShipmentModel.LicensePlate);
            item.AddComponentParameter(170, "ValueChanged", EventCallback.Factory.Create<string>(this, value => OfflineShipmentModel.LicensePlate = value));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildFooter(RenderTreeBuilder builder)
    {
        builder.OpenElement(172, "div");
        builder.AddAttribute(173, "class", "d-flex justify-content-between p-1");
        builder.AddAttribute(174, "style", "color: #E5E7EB; background:#1F2937;");
        // This empty div takes the left slot of justify-content-between, so the buttons sit on the
        // right.
        builder.AddMarkupContent(175, "<div></div>");

        builder.OpenElement(176, "div");
        builder.OpenComponent<MudButton>(177);
        builder.AddComponentParameter(178, "Color", Color.Primary);
        builder.AddComponentParameter(179, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddAttribute(180, "ChildContent", (RenderFragment)(button => button.AddContent(181, "Cancelar")));
        builder.CloseComponent();
        builder.OpenComponent<MudButton>(183);
        builder.AddComponentParameter(184, "Color", Color.Primary);
        builder.AddComponentParameter(185, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
        // Recomputed on every render from ValidateFields.
        builder.AddComponentParameter(186, "Disabled", !CanConfirm);
        builder.AddAttribute(187, "ChildContent", (RenderFragment)(button => button.AddContent(188, "Confirmar")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
    #endregion

    /// <summary>
    /// Both guards run before the loader is shown, and the finally block still hides it. After
    /// loading, the default origin is the first location that can store finished products, or else
    /// the first location of any kind. If there are no locations it stays null, and Confirm stays
    /// disabled until one is picked.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        try
        {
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
            // Set before the first await, so the render Blazor performs when this method yields
            // shows only the title.
            isLoading = true;
            ChangeLoaderVisibility(true);

            // An exception from either load lands in the catch below, which reports it and
            // navigates back.
            await RefreshDataAsync();

            // New shipments start in the Open status.
            var offlineShipmentModel = new OfflineShipmentModel(new OfflineShipment()
            {
                OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open,
            });

            // Flattens the children of every parent group, so which location counts as first
            // follows the dictionary's order.
            var locations = OriginLocations
                .SelectMany(l => l.Value);

            offlineShipmentModel.OriginLocation = locations.FirstOrDefault(l => l.CanStoreFinishedProducts) ?? locations.FirstOrDefault();

            OfflineShipmentModel = offlineShipmentModel;
            // Only the live model is subscribed; the placeholder from field initialization has no
            // handler.
            OfflineShipmentModel.PropertyChanged += OfflineShipmentModel_PropertyChanged;

            StateHasChanged();
        }
        catch (Exception ex)
        {
            // Shows the exception message and leaves the page; the finally block still clears the
            // loading state.
            Snackbar.Add("Erro interno: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }
        finally
        {
            isLoading = false;
            ChangeLoaderVisibility(false);
        }
    }

    /// <summary>
    /// Acts only on Customer changes, and keeps an origin document only while its customer's Id
    /// equals the new customer's Id. Example: picking document D of customer A sets OriginDocument,
    /// then Customer to A, so D is kept and the delivery address becomes A's address whose Id
    /// equals D's DeliveryCustomerAddressId, or null if none matches. Picking customer B afterwards
    /// drops D and selects B's first address.
    /// </summary>
    private void OfflineShipmentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(OfflineShipmentModel.Customer))
        {
            if (OriginDocument?.Customer?.Id != OfflineShipmentModel.Customer?.Id)
            {
                OriginDocument = null;
            }

            if (OriginDocument != null)
            {
                OfflineShipmentModel.DeliveryCustomerAddress = OfflineShipmentModel.Customer?.CustomerAddresses?.FirstOrDefault(a => a.Id == OriginDocument.DeliveryCustomerAddressId);
            }
            else
            {
                OfflineShipmentModel.DeliveryCustomerAddress = OfflineShipmentModel.Customer?.CustomerAddresses?.FirstOrDefault();
            }
        }
    }

    private async Task RefreshDataAsync()
    {
        // Runs both loads concurrently; they write different fields, so their completion order
        // does not matter.
        await Task.WhenAll(
            RefreshOriginLocationsAsync(),
            RefreshCarriersAsync()
        );
    }

    private async Task RefreshOriginLocationsAsync()
    {
        // Asks for locations with stock whose parent is the terminal's location, including each
        // one's Parent so they can be grouped.
        var locations = await LocationService.GetAllAsync(null, new LocationFilter()
        {
            HasStock = true,
            ParentId = CurrentTerminal.LocationId
        }, new string[] { nameof(Location.Parent) });

        // Locations without a Parent are dropped. Grouping is by parent Id, and the key is the
        // Parent object of the group's first location, so separate Parent instances with the same
        // Id share one entry; for example, S1 and S2 under warehouse W give W → [S1, S2].
        OriginLocations = locations
            .Where(l => l.Parent != null)
            .GroupBy(l => l.Parent!.Id)
            .ToDictionary(g => g.First().Parent!, g => g.ToList());
    }
    private async Task RefreshCarriersAsync()
    {
        Carriers = await CarrierService.GetAllAsync();
    }

    /// <summary>
    /// Document chosen in the origin document dialog, or null. SearchOriginDocument sets it, and
    /// ClearOriginDocument or a change to a customer with a different Id clears it. Save reads it
    /// to build the shipment lines.
    /// </summary>
    Document? OriginDocument;

    private async Task SearchCustomer()
    {
        var dialogOptions = new DialogOptions()
        {
            FullScreen = true,
        };

        // CustomerAddresses is included so the delivery address select and the PropertyChanged
        // handler have addresses to pick from.
        var parameters = new DialogParameters<CustomerSearchDialog>
        {
            { x => x.Includes, [nameof(Customer.CustomerAddresses)] },
            { x => x.ShowHasPendingOrdersFilter, true}
        };

        // The first await opens the dialog and the second waits for it to close; a cancelled
        // dialog or data that is not a Customer leaves the form unchanged.
        var dialogResult = await (await DialogService.ShowAsync<CustomerSearchDialog>(null, parameters, dialogOptions)).Result;

        if (dialogResult == null || dialogResult.Data is not Customer customer)
        {
            return;
        }

        // Reselecting the same customer is ignored, so the current delivery address and origin
        // document are not reset.
        if (OfflineShipmentModel.Customer?.Id == customer.Id)
        {
            return;
        }
        OfflineShipmentModel.Customer = new CustomerModel(customer);
    }

    private void ClearOriginDocument()
    {
        OriginDocument = null;
        OfflineShipmentModel.CustomerDocumentReference = string.Empty;
    }

    private async Task SearchOriginDocument()
    {
        var dialogOptions = new DialogOptions()
        {
            FullScreen = true,
        };

        // Passes the current customer entity, or null when none is set.
        var parameters = new DialogParameters<DocumentECSearchDialog>
        {
            { x => x.Customer, OfflineShipmentModel.Customer?.GetEntity() }
        };

        var dialogResult = await (await DialogService.ShowAsync<DocumentECSearchDialog>(null, parameters, dialogOptions)).Result;

        if (dialogResult == null || dialogResult.Data is not Document document)
        {
            return;
        }

        // OriginDocument must be set before Customer. Assigning Customer raises the
        // PropertyChanged handler, which keeps the document only if its customer Id matches, then
        // takes the delivery address from it; in the other order the handler would compare against
        // the previous document. The selected document is expected to carry its Customer.
        OriginDocument = document;
        OfflineShipmentModel.Customer = new CustomerModel(OriginDocument.Customer!);
        OfflineShipmentModel.CustomerDocumentReference = OriginDocument.CustomerDocumentReference!;
    }

    /// <summary>
    /// Shows the validator's Reason in a snackbar when the header is invalid; Save then returns
    /// null.
    /// </summary>
    protected bool ValidateHeader(OfflineShipment offlineShipment)
    {
        var result = _offlineShipmentValidator.ValidateHeader(offlineShipment);
        if (!result.IsValid)
        {
            Snackbar.Add(result.Reason!, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
        return true;
    }

    private void Cancel()
    {
        GoBack();
    }

    /// <summary>
    /// The minimum for saving: an origin location and a customer.
    /// </summary>
    private bool ValidateFields()
    {
        return OfflineShipmentModel.OriginLocation != null && OfflineShipmentModel.Customer != null;
    }

    /// <summary>
    /// Save returns null after a validation failure or an error, having already told the user, and
    /// nothing further happens. On success the shipment is fetched by Id to get the Barcode used in
    /// the navigation path.
    /// </summary>
    private async Task Confirm()
    {
        if (!ValidateFields())
        {
            return;
        }
        var offlineShipmentId = await Save();
        if (offlineShipmentId == null)
        {
            return;
        }
        var offlineShipmentSaved = await OfflineShipmentService.FindByIdAsync(offlineShipmentId.Value);
        NavigationManager.NavigateTo("/scan-terminal/offline-shipments/" + offlineShipmentSaved!.Barcode);
    }

    /// <summary>
    /// Builds the entity to save from a clone of the model's entity, dates it today and validates
    /// its header. If an origin document is set, it appends one line per outstanding document line.
    /// It returns the saved Id, or null on failure.
    /// </summary>
    protected async Task<Guid?> Save()
    {
        try
        {
            if (OfflineShipmentModel == null)
            {
                return null;
            }

            // The busy scope is disposed at the end of the block, including on return or
            // exception, so it covers the awaited service calls.
            using (LayoutService.BeginBusy())
            {
                var offlineShipment = OfflineShipmentModel.GetEntity().GetClone();

                offlineShipment.Date = DateTime.Today;

                // Ensures there is a list to append origin document lines to.
                offlineShipment.OfflineShipmentLines ??= [];

                if (!ValidateHeader(offlineShipment))
                {
                    return null;
                }

                if (OriginDocument != null)
                {
                    // Reloads the document with DocumentUtil.DocumentIncludes instead of using the
                    // dialog's copy; a missing document throws and ends in the catch below.
                    var originDocument = await DocumentService.FindByIdAsync(OriginDocument.Id!.Value, DocumentUtil.DocumentIncludes) ?? throw new Exception("Documento origem nao encontrado");

                    Dictionary<Guid, decimal> fullfilledQuantities = [];
                    // Fulfilled quantities are fetched only for EC documents; for other types the
                    // dictionary stays empty, and each line's full quantity counts as outstanding.
                    if (originDocument.DocumentTypeId == DocumentType.ECId)
                    {
                        fullfilledQuantities = await DocumentService.GetFulfilledQuantitiesAsync([originDocument.Id!.Value]);
                    }

                    int lineNumber = 1;
                    foreach (var documentLine in originDocument.DocumentLines)
                    {
                        // Skips lines with nothing outstanding. value holds the fulfilled
                        // quantity, or 0 when the line has no entry, and is reused below; e.g.
                        // quantity 10 with 4 fulfilled gives an ordered quantity of 6, while 10
                        // fulfilled is skipped.
                        if (documentLine.Quantity - (fullfilledQuantities.TryGetValue(documentLine.Id!.Value, out decimal value) ? value : 0) <= 0)
                        {
                            continue;
                        }
                        // OrderedQuantity takes the outstanding remainder, not the full order
                        // quantity, and Quantity starts at zero so the picked amount is filled in
                        // later. The UOM fields and conversion ratio are copied as they stand so
                        // the shipment line converts to the main unit the same way the order line
                        // does.
                        var offlineShipmentLine = new OfflineShipmentLine()
                        {
                            Product = documentLine.Product,
                            ProductId = documentLine.ProductId,
                            Description = documentLine.Description,
                            OrderedQuantity = documentLine.Quantity - value,
                            Quantity = 0,
                            UOMId = documentLine.UOMId,
                            UOM = documentLine.UOM,
                            MainUOMId = documentLine.MainUOMId,
                            MainUOM = documentLine.MainUOM,
                            UOMToMainNumerator = documentLine.UOMToMainNumerator,
                            UOMToMainDenominator = documentLine.UOMToMainDenominator,
                            LineNumber = lineNumber,
                            OriginDocumentId = originDocument.Id,
                            OriginDocumentLineId = documentLine.Id
                        };
                        offlineShipment.OfflineShipmentLines.Add(offlineShipmentLine);
                        lineNumber++;
                    }
                }

                // The returned Id is what Confirm uses to fetch the saved shipment.
                var result = await OfflineShipmentService.SaveAsync(offlineShipment);

                return result;
            }
        }
        catch (Exception ex)
        {
            // Logs the message and stack trace to the browser console, then shows each message
            // down the InnerException chain, one per line, in a message box before returning null.
            await JSRuntime.InvokeVoidAsync("console.error", "[Save Error] " + ex.Message + "\n" + ex.StackTrace);
            var stringBuilder = new StringBuilder();
            while (ex != null)
            {
                stringBuilder.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + stringBuilder, "OK");
            return null;
        }
    }
}
