/*
 * Shared flow of the terminal screens that move pallets: subclasses supply the document type code,
 * the status code, whether a QR is printed and the list of destinations. InitializeAsync resolves,
 * in this order, the session's terminal, its series, its building, the document type and status by
 * code, the destinations, and then runs the first RefreshAsync. RefreshAsync lists the available
 * pallets in the building and today's documents of the type sent from it. Save turns the ticked
 * pallets into one document, saves and syncs it, prints it and refreshes; Reprint prints a listed
 * document again.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen that moves whole pallets out of the terminal's building: the operator ticks the pallets in stock,
/// picks the destination and saves; one document of the screen's type is written (a line per pallet), synchronised
/// and printed on the terminal's printer for that document type. Today's documents can be printed again.
/// </summary>
public abstract partial class StockTransferViewModelBase : ViewModelBase
{
    protected readonly IDocumentService _documentService;
    protected readonly IDocumentStatusService _documentStatusService;
    protected readonly IDocumentSynchronizer _documentSynchronizer;
    protected readonly IDocumentTypeService _documentTypeService;
    protected readonly DocumentPrintingService _documentPrintingService;
    protected readonly IInventoryService _inventoryService;
    protected readonly ILocationService _locationService;
    protected readonly IMessageDialogService _messageDialogService;
    protected readonly IProductService _productService;
    protected readonly ISeriesService _seriesService;
    protected readonly SessionManager _sessionManager;
    protected readonly ITerminalService _terminalService;

    protected TerminalModel _terminal = null!;
    protected Series _terminalSeries = null!;
    /// <summary>
    /// Filled by InitializeAsync and read by RefreshAsync, Save and the subclasses'
    /// GetDestinationsAsync, which runs only after the building is resolved.
    /// </summary>
    protected Location _terminalBuilding = null!;
    /// <summary>
    /// Looked up by code once per initialisation; RefreshAsync and Save use these instances.
    /// </summary>
    private DocumentType _documentType = null!;
    private DocumentStatus _documentStatus = null!;

    /// <summary>Code of the document type written (e.g. "GT").</summary>
    protected abstract string DocumentTypeCode { get; }

    /// <summary>Status the written document gets.</summary>
    protected abstract string DocumentStatusCode { get; }

    /// <summary>Whether the printed document carries the multi-part QR code with its data.</summary>
    protected abstract bool PrintQR { get; }

    /// <summary>Locations the pallets may be sent to.</summary>
    protected abstract Task<List<Location>> GetDestinationsAsync();

    public ObservableCollection<SelectableItem<StockLevel>> Pallets { get; } = [];
    public ObservableCollection<Location> Destinations { get; } = [];
    public ObservableCollection<Document> Documents { get; } = [];

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private Location? selectedDestination;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ReprintCommand))]
    private Document? selectedDocument;

    protected StockTransferViewModelBase()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            // TerminalId must be set in the session; when it is not, this throws and the catch
            // reports it.
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value, TerminalUtil.PdaIncludes);
            _terminal = new TerminalModel(terminal!);
            _terminalSeries = (await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value))!;
            _terminalBuilding = (await _locationService.FindByIdAsync(_terminal.LocationId!.Value))!;
            // The terminal may sit in a room of the building; the building is its parent.
            if (_terminalBuilding.ParentId.HasValue)
                _terminalBuilding = (await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value))!;

            // First throws when no type or status has the code; the catch below turns that into an
            // error dialog, and the screen stays empty.
            _documentType = (await _documentTypeService.GetAllAsync()).First(dt => dt.Code == DocumentTypeCode);
            _documentStatus = (await _documentStatusService.GetAllAsync()).First(ds => ds.Code == DocumentStatusCode);

            Destinations.Clear();
            foreach (var destination in await GetDestinationsAsync())
                Destinations.Add(destination);

            await RefreshAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, $"Erro - {GetType().Name}.InitializeAsync", icon: MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task RefreshAsync()
    {
        // Only stock held in a handling unit is offered, each stock level being one pallet row;
        // rows with nothing available are left out.
        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter(BuildingId: _terminalBuilding.Id, HasHandlingUnit: true), false);
        Pallets.Clear();
        foreach (var stockLevel in stockLevels.Where(sl => sl.Available > 0).OrderBy(sl => sl.Location.Name).ThenBy(sl => sl.HandlingUnit?.HandlingUnitIdentifier))
        {
            var pallet = new SelectableItem<StockLevel>(stockLevel);
            // Ticking or unticking a pallet re-evaluates CanSave; the call after the loop covers
            // the refill itself, which drops every tick.
            pallet.PropertyChanged += (_, _) => SaveCommand.NotifyCanExecuteChanged();
            Pallets.Add(pallet);
        }
        SaveCommand.NotifyCanExecuteChanged();

        // Today's documents of this type, kept only when they started in this building, newest
        // number first.
        var documents = await _documentService.GetAllAsync(filter: new DocumentFilter { DocumentTypeId = _documentType.Id, Date = DateTime.Today }, includes: DocumentUtil.PdaListIncludes);
        Documents.Clear();
        foreach (var document in documents.Where(d => d.OriginLocationId == _terminalBuilding.Id).OrderByDescending(d => d.Number))
            Documents.Add(document);
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task Save()
    {
        // The ticked pallets in list order, which fixes the order of the lines.
        var pallets = Pallets.Where(p => p.IsSelected).Select(p => p.Item).ToList();

        var documentModel = new DocumentModel()
        {
            Series = _terminalSeries,
            Date = DateTime.Now,
            OriginLocation = _terminalBuilding,
            DestinationLocation = SelectedDestination!,
            DocumentType = _documentType,
            DocumentStatus = _documentStatus,
        };

        foreach (var stockLevel in pallets)
        {
            // Each pallet's product is loaded again, one call per pallet, to build the line's
            // ProductModel and with it the unit options used below.
            var product = await _productService.FindByIdAsync(stockLevel.Product.Id!.Value, ProductUtil.MinimalIncludes);
            var documentLine = new DocumentLineModel()
            {
                LineNumber = documentModel.DocumentLines.Count + 1,
                Product = new ProductModel(product!),
                Quantity = stockLevel.Quantity,
            };
            // Null when the product's options have no unit with the stock level's UOM id.
            documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault(x => x.Uom.Id == stockLevel.UOM.Id);

            // One allocation per line; origin and destination handling unit are the same, so the
            // pallet keeps its handling unit and lot while changing location.
            var documentLineAllocation = new DocumentLineAllocationModel()
            {
                OriginLocation = stockLevel.Location,
                DestinationLocation = SelectedDestination,
                Product = documentLine.Product,
                ProductPackaging = stockLevel.ProductPackaging,
                Quantity = stockLevel.Quantity,
                OriginHandlingUnit = stockLevel.HandlingUnit,
                DestinationHandlingUnit = stockLevel.HandlingUnit,
                Lot = stockLevel.Lot,
            };
            documentLineAllocation.SelectedUomOption = documentLine.SelectedUomOption;

            documentLine.DocumentLineAllocations.Add(documentLineAllocation);
            documentModel.DocumentLines.Add(documentLine);
        }

        Guid documentId;
        IsBusy = true;
        try
        {
            // GetEntity converts the model before saving; the returned id is what the sync and the
            // print use.
            documentId = await _documentService.SaveDocumentAsync(documentModel.GetEntity());
            await _documentSynchronizer.TrySyncDocument(documentId);
        }
        catch (Exception ex)
        {
            // A save or sync failure clears the busy flag and returns before printing or
            // refreshing, so the ticked pallets stay ticked for another attempt.
            IsBusy = false;
            _messageDialogService.Show(ex.Message, "Erro ao gravar", icon: MessageDialogIcon.Error);
            return;
        }

        // The document exists once saved; a printing error is shown but does not undo it.
        try
        {
            await PrintAsync(documentId);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "Erro impressão", icon: MessageDialogIcon.Error);
        }
        finally
        {
            IsBusy = false;
        }

        // Runs even when printing failed, so the new document shows among today's documents and
        // can be reprinted from there.
        await RefreshAsync();
        _messageDialogService.Show("Documento criado com sucesso", "Sucesso", icon: MessageDialogIcon.Success);
    }

    /// <summary>
    /// Needs a destination and at least one ticked pallet; destination changes and pallet ticks
    /// both notify this.
    /// </summary>
    private bool CanSave() => SelectedDestination != null && Pallets.Any(p => p.IsSelected);

    [RelayCommand(CanExecute = nameof(CanReprint))]
    private async Task Reprint()
    {
        try
        {
            // Uses the terminal's current print options for the type, as a fresh print does.
            await PrintAsync(SelectedDocument!.Id!.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "Erro impressão", icon: MessageDialogIcon.Error);
        }
    }

    private bool CanReprint() => SelectedDocument != null;

    private async Task PrintAsync(Guid documentId)
    {
        var printOptions = _terminal.GetDocumentPrintOptions(_documentType.Id!.Value);
        // At least one copy is printed: a configured count of 0 prints one copy, and 3 prints
        // three.
        await _documentPrintingService.PrintDocument(documentId, printOptions.Printer, printOptions.ReportFileId, Math.Max(printOptions.NumCopies, 1), PrintQR);
    }
}
