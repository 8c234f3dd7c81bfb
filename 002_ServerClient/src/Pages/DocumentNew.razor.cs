/*
 * Provides the page for creating a new document of the type named by the route code. On
 * initialization it checks the terminal and series, loads the document types and then the
 * reference lists that the type's operation type needs, all at once. It builds a DocumentModel in
 * the "open" status, preselects an origin location and loads the destinations that go with it. The
 * page then watches the model for Customer and Driver changes. Search dialogs fill in the
 * supplier, customer or origin document, and Confirm checks the required fields. Save then copies
 * the origin document's pending lines and stores the document, after which the page navigates to
 * it by barcode.
 */
namespace Server.Client.Pages;

using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using System.ComponentModel;
using System.Text;

[Route("/Documents/{DocTypeCode}/new")]
public partial class DocumentNew
{
    /// <summary>
    /// These services are supplied by dependency injection before initialization runs; the null!
    /// initializers only satisfy nullability checks until then.
    /// </summary>
    [Inject] private IVehicleService VehicleService { get; set; } = null!;
    [Inject] private ITerminalService TerminalService { get; set; } = null!;
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    [Inject] private ISupplierService SupplierService { get; set; } = null!;
    [Inject] private ISeriesService SeriesService { get; set; } = null!;
    [Inject] private IProductTypeService ProductTypeService { get; set; } = null!;
    [Inject] private IProductService ProductService { get; set; } = null!;
    [Inject] private IPackSpecProductService PackSpecProductService { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private ILotTypeService LotTypeService { get; set; } = null!;
    [Inject] private ILotService LotService { get; set; } = null!;
    [Inject] private ILocationService LocationService { get; set; } = null!;
    [Inject] private LayoutService layoutService { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] private LayoutService LayoutService { get; set; } = null!;
    [Inject] private IInventoryService InventoryService { get; set; } = null!;
    [Inject] private IHandlingUnitTypeService HandlingUnitTypeService { get; set; } = null!;
    [Inject] private IHandlingUnitService HandlingUnitService { get; set; } = null!;
    [Inject] private IEntityEventStore EntityEventStore { get; set; } = null!;
    [Inject] private IDriverService DriverService { get; set; } = null!;
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; } = null!;
    [Inject] private IDocumentStatusService DocumentStatusService { get; set; } = null!;
    [Inject] private IDocumentService DocumentService { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;
    [Inject] private ICarrierService CarrierService { get; set; } = null!;

    /// <summary>
    /// Set to true while OnInitializedAsync loads data and reset in its finally block.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Used by ValidateHeader to check the cloned entity before saving.
    /// </summary>
    private DocumentValidator _documentValidator = new();

    /// <summary>
    /// Document type code (EX, RM, etc.)
    /// </summary>
    [Parameter]
    public string DocTypeCode { get; set; } = string.Empty;

    /// <summary>
    /// Starts as an empty model and is replaced in OnInitializedAsync; the PropertyChanged handler
    /// is attached only to that replacement.
    /// </summary>
    private DocumentModel DocumentModel = new();
    /// <summary>
    /// Parent location mapped to its child locations that hold stock under the terminal's location;
    /// filled by RefreshOriginLocationsAsync.
    /// </summary>
    public Dictionary<Location, List<Location>> OriginLocations { get; set; } = [];
    /// <summary>
    /// Same parent-to-children shape as OriginLocations, rebuilt by
    /// RefreshDestinationLocationsAsync and set empty when there is no origin to derive it from.
    /// </summary>
    public Dictionary<Location, List<Location>> DestinationLocations { get; set; } = [];
    public List<Carrier> Carriers { get; set; } = [];
    public List<DocumentStatus> DocumentStatuses { get; set; } = [];
    public List<DocumentType> DocumentTypes { get; set; } = [];
    public List<Driver> Drivers { get; set; } = [];
    public List<ProductType> ProductTypes = [];
    public List<Vehicle> Vehicles { get; set; } = [];

    /// <summary>
    /// Invoked with true before the data loads and with false in the finally block, so the loader
    /// is hidden on success, failure or early return.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool>? ChangeLoaderVisibility { get; set; }

    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    [CascadingParameter(Name = "CurrentTerminal")]
    public required TerminalModel CurrentTerminal { get; set; }

    /// <summary>
    /// Resolved from DocTypeCode in OnInitializedAsync; its OperationType decides which lists are
    /// loaded and which fields are required.
    /// </summary>
    private DocumentType DocumentType = null!;
    /// <summary>
    /// Document picked in SearchOriginDocument whose pending lines Save copies; it is dropped when
    /// an outgoing document's customer changes to a different id.
    /// </summary>
    private Document? OriginDocument;
    private DocumentStatus openDocumentStatus = null!;

    // Locais UI-only
    private string DocumentTitle => $"Criar {DocumentType?.Description}";
    /// <summary>
    /// Recomputed on every read, so the confirm state follows the model on each render.
    /// </summary>
    private bool CanConfirm => ValidateFields();

    /// <summary>
    /// Returns to the document list for the same type code.
    /// </summary>
    private void GoBack()
    {
        NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}");
    }

    /// <summary>
    /// The order is required: document types must be loaded before DocumentType can be found, and
    /// RefreshDataAsync must finish before the statuses and origin locations are read.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        try
        {
            // Each guard reports what is missing and returns; the finally block still runs and
            // hides the loader.
            if (string.IsNullOrEmpty(DocTypeCode))
            {
                Snackbar.Add("Erro interno: Tipo de documento não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            if (CurrentTerminal is null)
            {
                Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            if (CurrentTerminal.Series is null)
            {
                Snackbar.Add("Erro interno: Serie não definida", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            isLoading = true;
            ChangeLoaderVisibility!.Invoke(true);

            await RefreshDocumentTypesAsync();
            // First throws when no type has this code; the catch below shows that message and
            // navigates back.
            DocumentType = DocumentTypes.First(dt => dt.Code == DocTypeCode);

            await RefreshDataAsync(DocumentType);

            // The new document always starts in the status whose code is "open"; if there is none,
            // First throws into the catch.
            openDocumentStatus = DocumentStatuses.First(ds => ds.Code == "open");

            var documentModel = new DocumentModel(new Document
            {
                DocumentType = DocumentType,
                Series = CurrentTerminal.Series,
                DocumentStatus = openDocumentStatus
            });

            // Outgoing documents prefer an origin that can store finished products, then any
            // origin. For example, with children A (cannot) and B (can), B is chosen; with no
            // children the origin stays null.
            if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                var availableLocations = OriginLocations.SelectMany(l => l.Value);

                documentModel.OriginLocation = availableLocations.FirstOrDefault(l => l.CanStoreFinishedProducts) ?? availableLocations.FirstOrDefault();
            }

            // Internal and External documents prefer an origin that cannot store finished
            // products, and then load the destinations derived from that origin.
            if (documentModel.DocumentType.OperationType.Code is OperationTypeCode.Internal or OperationTypeCode.External)
            {
                var availableLocations = OriginLocations.SelectMany(l => l.Value);

                documentModel.OriginLocation = availableLocations.FirstOrDefault(l => !l.CanStoreFinishedProducts) ?? availableLocations.FirstOrDefault();

                await RefreshDestinationLocationsAsync(DocumentType.OperationType, documentModel.OriginLocation);
            }

            // Incoming documents have no origin; their destinations come from the terminal's
            // location.
            if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                await RefreshDestinationLocationsAsync(DocumentType.OperationType, null);
            }

            // The model is assigned, and the handler attached, only after setup, so the handler
            // does not react to the initial values set above.
            DocumentModel = documentModel;

            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

            StateHasChanged();
        }
        catch (Exception e)
        {
            Snackbar.Add("Erro interno: " + e.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
        }
        finally
        {
            isLoading = false;
            ChangeLoaderVisibility!.Invoke(false);
        }
    }

    /// <summary>
    /// Keeps dependent fields consistent when the bound model changes; only Customer and Driver
    /// changes are handled.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.Customer):
                {
                    if (DocumentModel.DocumentType.OperationType.Code is OperationTypeCode.Outgoing)
                    {
                        // For an outgoing document, an origin document belonging to another
                        // customer, or a cleared customer, is dropped. The delivery address then
                        // falls back to the customer's first address instead of the origin
                        // document's address.
                        if (OriginDocument?.Customer?.Id != DocumentModel.Customer?.Id)
                        {
                            OriginDocument = null;
                        }

                        if (OriginDocument is not null)
                        {
                            DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault(a => a.Id == OriginDocument.DeliveryCustomerAddressId);
                        }
                        else
                        {
                            DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault();
                        }
                    }

                    break;
                }
            case nameof(DocumentModel.Driver):
                {
                    // Fills the vehicle from the driver's vehicle only when none is chosen, so a
                    // manually picked vehicle is kept. If Vehicles was not loaded for this
                    // operation type, the result is null.
                    if (DocumentModel.Driver?.VehicleId is not null && DocumentModel.Vehicle is null)
                    {
                        DocumentModel.Vehicle = Vehicles.FirstOrDefault(v => v.Id == DocumentModel.Driver.VehicleId);
                    }

                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Called when the origin changes; errors are shown but the page stays open.
    /// </summary>
    private async Task OnOriginLocationChanged()
    {
        try
        {
            await RefreshDestinationLocationsAsync(DocumentType.OperationType, DocumentModel.OriginLocation);
        }
        catch (Exception e)
        {
            Snackbar.Add("Erro interno : " + e.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        }
    }

    #region RefreshMethods

    /// <summary>
    /// Starts the loads at the same time and awaits them together; each task writes a different
    /// property. Statuses and product types are always loaded. Incoming adds drivers and vehicles,
    /// Internal adds origins, External adds origins, drivers and vehicles, and Outgoing adds
    /// origins and carriers. A failure surfaces from WhenAll into the caller's catch.
    /// </summary>
    private async Task RefreshDataAsync(DocumentType documentType)
    {
        var tasks = new List<Task>
        {
            RefreshDocumentStatusesAsync(),
            RefreshProductTypesAsync()
        };

        if (documentType.OperationType == OperationType.Incoming)
        {
            tasks.Add(RefreshDriversAsync());
            tasks.Add(RefreshVehiclesAsync());
        }

        if (documentType.OperationType == OperationType.Internal)
        {
            tasks.Add(RefreshOriginLocationsAsync());
        }

        if (documentType.OperationType == OperationType.External)
        {
            tasks.Add(RefreshOriginLocationsAsync());
            tasks.Add(RefreshDriversAsync());
            tasks.Add(RefreshVehiclesAsync());
        }

        if (documentType.OperationType == OperationType.Outgoing)
        {
            tasks.Add(RefreshOriginLocationsAsync());
            tasks.Add(RefreshCarriersAsync());
        }

        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Locations without a parent are dropped. Grouping by parent id makes one key per parent even
    /// if the parent objects differ, and the key is the first group member's parent. For example, A
    /// and B under P and C under Q give {P: [A, B], Q: [C]}.
    /// </summary>
    private async Task RefreshOriginLocationsAsync()
    {
        var locations = await LocationService.GetAllAsync(filter: new LocationFilter()
        {
            HasStock = true,
            ParentId = CurrentTerminal.LocationId
        }, includes: ["Parent"]);

        OriginLocations = locations.Where(l => l.Parent is not null).GroupBy(l => l.Parent.Id).ToDictionary(g => g.First().Parent, g => g.ToList());
    }

    /// <summary>
    /// Incoming destinations are the active, non-root, stock-holding locations under the terminal's
    /// location. Other operation types derive the destinations from the origin location.
    /// </summary>
    private async Task RefreshDestinationLocationsAsync(OperationType operationType, Location originLocation)
    {
        if (operationType == OperationType.Incoming)
        {
            var locations = await LocationService.GetAllAsync(filter: new LocationFilter()
            {
                HasStock = true,
                IsRoot = false,
                IsActive = true,
                ParentId = CurrentTerminal.LocationId
            }, includes: ["Parent"]);

            DestinationLocations = locations
                .Where(l => l.Parent is not null)
                .GroupBy(l => l.Parent.Id)
                .ToDictionary(g => g.First().Parent, g => g.ToList());

            return;
        }

        // Without an origin there is nothing to derive from, so the destination choices are
        // emptied.
        if (originLocation is null)
        {
            DestinationLocations = new();
            return;
        }

        switch (operationType.Code)
        {
            // Example: an origin A under parent P yields the other children of P, with A excluded
            // through ExcludedIds.
            case OperationTypeCode.Internal:
                {
                    // Destinations are the same level as origin
                    var locations = await LocationService.GetAllAsync(filter: new LocationFilter()
                    {
                        HasStock = true,
                        IsRoot = false,
                        IsActive = true,
                        ExcludedIds = [originLocation.Id!.Value],
                        ParentId = originLocation.ParentId
                    }, includes: ["Parent"]);

                    DestinationLocations = locations
                        .Where(l => l.Parent is not null)
                        .GroupBy(l => l.Parent.Id)
                        .ToDictionary(g => g.First().Parent, g => g.ToList());

                    break;
                }
            // The query is not limited by parent; the origin's parent group is removed
            // client-side, so an origin under P yields the groups for Q, R and so on, but not P.
            case OperationTypeCode.External:
                {
                    // Destinations are any other root location
                    var locations = await LocationService.GetAllAsync(filter: new LocationFilter()
                    {
                        HasStock = true,
                        IsRoot = false,
                        IsActive = true,
                    }, includes: ["Parent"]);

                    DestinationLocations = locations
                        .Where(l => l.Parent is not null && l.Parent.Id != originLocation.ParentId)
                        .GroupBy(l => l.Parent.Id)
                        .ToDictionary(g => g.First().Parent, g => g.ToList());

                    break;
                }
            // Other operation types, such as Outgoing, get no destination list.
            default:
                DestinationLocations = new();
                break;
        }
    }

    /// <summary>
    /// Each refresh method replaces its list with the service's full result.
    /// </summary>
    private async Task RefreshCarriersAsync()
    {
        Carriers = await CarrierService.GetAllAsync();
    }

    private async Task RefreshDocumentStatusesAsync()
    {
        DocumentStatuses = await DocumentStatusService.GetAllAsync();
    }

    private async Task RefreshDocumentTypesAsync()
    {
        DocumentTypes = await DocumentTypeService.GetAllAsync();
    }

    private async Task RefreshDriversAsync()
    {
        Drivers = await DriverService.GetAllAsync();
    }

    private async Task RefreshProductTypesAsync()
    {
        ProductTypes = await ProductTypeService.GetAllAsync();
    }

    private async Task RefreshVehiclesAsync()
    {
        Vehicles = await VehicleService.GetAllAsync();
    }

    #endregion RefreshMethods

    /// <summary>
    /// Opens a full-screen supplier search limited to the loaded product type ids. The chosen
    /// supplier is then reloaded by id with its SupplierProductTypes and EggProducerSites, and that
    /// reloaded instance goes into the model.
    /// </summary>
    private async Task SearchSupplier()
    {
        var options = new DialogOptions
        {
            FullScreen = true,
        };

        var filter = new SupplierFilter()
        {
            ProductTypeIds = this.ProductTypes.Select(pt => pt.Id!.Value).ToList()
        };

        var parameters = new DialogParameters<SupplierSearchDialog>
        {
            { o => o.SupplierFilter, filter }
        };

        var dialog = await DialogService.ShowAsync<SupplierSearchDialog>(null, parameters, options);
        var result = await dialog.Result;
        // A cancelled dialog or an empty result leaves the model unchanged.
        if (result is null || result.Data is null)
        {
            return;
        }

        var supplier = (result.Data as Supplier);

        if (supplier is null)
        {
            return;
        }

        string[] includes = ["SupplierProductTypes", "EggProducerSites"];

        var freshSupplier = await SupplierService.FindByIdAsync(supplier.Id!.Value, includes);
        DocumentModel.Supplier = freshSupplier;
    }

    /// <summary>
    /// Opens a customer search that includes addresses and offers a pending-orders filter; picking
    /// the current customer again changes nothing.
    /// </summary>
    private async Task SearchCustomer()
    {
        var options = new DialogOptions
        {
            FullScreen = true,
        };

        var parameters = new DialogParameters<CustomerSearchDialog>
        {
            { o => o.Includes, new string[] { "CustomerAddresses" } },
            { o => o.ShowHasPendingOrdersFilter, true }
        };

        var dialog = await DialogService.ShowAsync<CustomerSearchDialog>(null, parameters, options);
        var result = await dialog.Result;
        if (result is null || result.Data is null)
        {
            return;
        }

        var customer = (result.Data as Customer);
        if (customer is null)
        {
            return;
        }

        // Returning here keeps the current model, so the Customer handling does not rerun and the
        // chosen delivery address stays.
        if (DocumentModel.Customer?.Id == customer.Id)
        {
            return;
        }

        // Assigning a new CustomerModel is what the Customer change handling reacts to when the
        // model raises PropertyChanged.
        DocumentModel.Customer = new CustomerModel(customer);
    }

    /// <summary>
    /// Removes the link to the origin document and its reference but keeps the chosen customer.
    /// </summary>
    private void ClearOriginDocument()
    {
        OriginDocument = null;

        DocumentModel.CustomerDocumentReference = string.Empty;
    }

    /// <summary>
    /// Chooses the search dialog by type code: "EX" searches by the current customer and "RM" by
    /// the current supplier. Other codes open nothing.
    /// </summary>
    private async Task SearchOriginDocument()
    {
        var options = new DialogOptions
        {
            FullScreen = true,
        };

        if (DocumentType.Code == "EX")
        {
            var parameters = new DialogParameters<DocumentECSearchDialog>
            {
                { o => o.Customer, DocumentModel.Customer?.GetEntity() },
            };

            var dialog = await DialogService.ShowAsync<DocumentECSearchDialog>(null, parameters, options);
            var result = await dialog.Result;
            if (result is null || result.Data is null)
            {
                return;
            }

            var document = (result.Data as Document);
            if (document is null)
            {
                return;
            }

            // OriginDocument is set before Customer so that the Customer handling sees matching
            // ids, keeps it and picks the origin's delivery address.
            OriginDocument = document;
            DocumentModel.Customer = new CustomerModel(OriginDocument.Customer!);
            DocumentModel.CustomerDocumentReference = OriginDocument.CustomerDocumentReference;
        }

        if (DocumentType.Code == "RM")
        {
            var parameters = new DialogParameters<DocumentRMSearchDialog>
            {
                { o => o.Supplier, DocumentModel.Supplier }
            };

            var dialog = await DialogService.ShowAsync<DocumentRMSearchDialog>(null, parameters, options);
            var result = await dialog.Result;
            if (result is null || result.Data is null)
            {
                return;
            }

            var document = (result.Data as Document);
            if (document is null)
            {
                return;
            }

            // The supplier and its reference come from the chosen origin document; the change
            // handler has no Supplier case.
            OriginDocument = document;
            DocumentModel.Supplier = OriginDocument.Supplier;
            DocumentModel.SupplierDocumentReference = OriginDocument.SupplierDocumentReference;
        }
    }

    #region Save-Before

    /// <summary>
    /// Shows the validator's reason in a snackbar and returns false when the header is invalid.
    /// </summary>
    protected bool ValidateHeader(Document document)
    {
        var validationResult = _documentValidator.ValidateHeader(document);

        if (!validationResult.IsValid)
        {
            Snackbar.Add(validationResult.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);

            return false;
        }

        return true;
    }

    #endregion Save-Before

    #region UI events

    private void Cancel()
    {
        GoBack();
    }

    /// <summary>
    /// Required fields per operation type; for example, External needs origin, destination, driver
    /// and vehicle. An unknown code throws, and that includes reads of CanConfirm.
    /// </summary>
    private bool ValidateFields() =>
        DocumentModel.DocumentType.OperationType.Code switch
        {
            OperationTypeCode.Incoming => DocumentModel.Supplier is not null && DocumentModel.DestinationLocation is not null,
            OperationTypeCode.Outgoing => DocumentModel.OriginLocation is not null && DocumentModel.Customer is not null,
            OperationTypeCode.Internal => DocumentModel.OriginLocation is not null && DocumentModel.DestinationLocation is not null,
            OperationTypeCode.External => DocumentModel.OriginLocation is not null && DocumentModel.DestinationLocation is not null
                                              && DocumentModel.Driver is not null && DocumentModel.Vehicle is not null,
            _ => throw new ArgumentOutOfRangeException()
        };

    /// <summary>
    /// Checks the fields again, saves, and then reloads the saved document because the navigation
    /// URL needs its Barcode; a null id from Save leaves the page as it is.
    /// </summary>
    private async Task Confirm()
    {
        if (!ValidateFields())
        {
            return;
        }

        var newDocumentId = await Save();

        if (newDocumentId is null)
        {
            return;
        }

        var newDocument = await DocumentService.FindByIdAsync(newDocumentId.Value);

        NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}/{newDocument.Barcode}");

        return;
    }

    /// <summary>
    /// Saves the document after validating its header, copying the pending lines of the origin document when one is selected.
    /// </summary>
    /// <returns>The id of the saved document; otherwise, null.</returns>
    protected async Task<Guid?> Save()
    {
        try
        {
            if (DocumentModel is null)
            {
                return null;
            }

            // Disposing the busy scope ends the busy state on normal completion, early return or
            // exception.
            using (LayoutService.BeginBusy())
            {
                // Works on the result of GetClone and sets Date to DateTime.Today, the local date
                // at midnight.
                var document = DocumentModel.GetEntity().GetClone();
                document.Date = DateTime.Today;

                // Makes sure a list exists before origin lines are added to it.
                document.DocumentLines ??= [];

                if (!ValidateHeader(document))
                {
                    return null;
                }

                if (OriginDocument is not null)
                {
                    // The origin is reloaded by id with DocumentUtil.DocumentIncludes, so its
                    // lines come from the service rather than the dialog result; a missing
                    // document throws into the catch below.
                    var originDocument = await DocumentService.FindByIdAsync(OriginDocument.Id!.Value, DocumentUtil.DocumentIncludes);
                    if (originDocument is null)
                    {
                        throw new Exception("Documento origem nao encontrado");
                    }

                    var fulfilledPerLine = new Dictionary<Guid, decimal>();

                    // Fulfilled quantities are fetched only when the origin's type id equals
                    // DocumentType.ECId; otherwise the dictionary stays empty and every line
                    // counts as fully pending.
                    if (originDocument.DocumentTypeId == DocumentType.ECId)
                    {
                        fulfilledPerLine = await DocumentService.GetFulfilledQuantitiesAsync([originDocument.Id!.Value]);
                    }

                    var lineNumber = 1;

                    // Iterate through lines and filter based on *pending* quantity.
                    foreach (var originLine in originDocument.DocumentLines)
                    {
                        // Example: quantity 10 with 4 fulfilled gives pending 6; the copied line
                        // gets OrderedQuantity 6 and Quantity 0. With 10 or more fulfilled, the
                        // line is skipped.
                        var fulfilled = fulfilledPerLine.TryGetValue(originLine.Id!.Value, out var f) ? f : 0M;
                        var pending = originLine.Quantity - fulfilled;

                        // Inclui só se ainda há pendência
                        if (!(pending > 0m))
                        {
                            continue;
                        }

                        originLine.OrderedQuantity = pending;
                        originLine.Quantity = 0m;
                        originLine.OriginDocumentId = originDocument.Id;
                        originLine.OriginDocumentLineNumber = originLine.LineNumber;
                        originLine.LineNumber = lineNumber;
                        originLine.OriginDocumentLineId = originLine.Id;
                        originLine.Id = null;

                        document.DocumentLines.Add(originLine);

                        lineNumber++;
                    }
                }

                var savedId = await DocumentService.SaveDocumentAsync(document);

                return savedId;
            }
        }
        catch (Exception ex)
        {
            // Logs the error to the browser console, then shows every message in the inner
            // exception chain, outer first, each on its own line. It returns null so that Confirm
            // stays on the page.
            await JSRuntime.InvokeVoidAsync("console.error", "[Save Error] " + ex.Message + "\n" + ex.StackTrace);

            var sb = new StringBuilder();
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + sb);

            return null;
        }
    }

    #endregion UI events
}
