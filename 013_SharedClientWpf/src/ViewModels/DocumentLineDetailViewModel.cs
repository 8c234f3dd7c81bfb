/*
 * Backs a dialog for editing one document line and its allocations. The constructor takes a
 * document model, the line, and a handling-unit list shared with the caller. It checks that the
 * document has the fields its operation type requires, resolves services, and starts loading
 * lookup data. Once loading finishes, the line is wrapped in a DocumentLineModel. Its allocation
 * collection and product changes are watched to refresh column visibility and product-dependent
 * fields. Commands add, remove, pack into a new pallet and unpack allocations; Save validates
 * every allocation and returns the entity through RequestClose, while Cancel and failed
 * initialization close with false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Shared.Util;
using MessageDialogButton = Shared.Ui.Enums.MessageDialogButton;

namespace Shared.Client.Wpf.ViewModels;

public partial class DocumentLineDetailViewModel : ObservableObject
{
    private readonly IEggProductionSystemService                 _eggProductionSystemService;
    private readonly IHandlingUnitTypeService                    _handlingUnitTypeService;
    private readonly IInventoryService                           _inventoryService;
    private readonly Microsoft.Extensions.Logging.ILogger<DocumentLineDetailViewModel> _logger;
    private readonly ILotTypeService                             _lotTypeService;
    private readonly IMessageDialogService                       _messageDialogService;
    private readonly IProductService                             _productService;
    private readonly IUIThreadHelper                             _uiThreadHelper;
    /// <summary>
    /// Set by RefreshHandlingUnitTypesAsync to the type whose code is the pallet code; its Id is
    /// stamped on every pallet created by PackDocumentLineAllocation, and it stays null until that
    /// lookup has finished.
    /// </summary>
    private          HandlingUnitType?                           _palletHandlingUnitType;
    /// <summary>
    /// Copied from the document; the constructor requires it to be non-null for Hatchery documents.
    /// </summary>
    private          DateTime?                                   _layDate;
    private readonly OperationType                               _operationType;
    /// <summary>
    /// Assigned as the Series of each new Lot built in AddDocumentLineAllocation.
    /// </summary>
    private          Series?                                     _series;
    /// <summary>
    /// Required by the constructor for Outgoing, Internal and Hatchery documents.
    /// </summary>
    private readonly Location?                                   _originLocation;
    private readonly DocumentModel                               _documentModel;

    [ObservableProperty]
    private DocumentLineModel documentLine = new();

    /// <summary>
    /// Changing the selection re-evaluates the CanExecute of the remove, pack and unpack commands,
    /// so their buttons follow the selected row.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(UnpackDocumentLineAllocationCommand))]
    private DocumentLineAllocationModel? selectedDocumentLineAllocation;

    [ObservableProperty]
    private ObservableCollection<EggProductionSystem> eggProductionSystems = new();

    [ObservableProperty]
    private ObservableCollection<string> eggProducerCodes = new();

    /// <summary>
    /// After initialization this is the same List instance passed to the constructor, so pallets
    /// appended by PackDocumentLineAllocation are also seen by the caller's list.
    /// </summary>
    [ObservableProperty]
    private List<HandlingUnit> handlingUnits = new();

    [ObservableProperty]
    private bool isViewMode;

    [ObservableProperty]
    private bool isLayDateReadonly;

    [ObservableProperty]
    private bool isIncoming;

    [ObservableProperty]
    private bool isProduction;

    [ObservableProperty]
    private bool isBusy;

    [ObservableProperty]
    ObservableCollection<UOM> uoms = new ();

    /// <summary>
    /// The flag is true only from Save, together with the built entity; Cancel and a failed
    /// initialization send false with null.
    /// </summary>
    public event Action<bool, DocumentLine?>? RequestClose;

    private List<LotType> _lotTypes = new();
    private List<HandlingUnit> _handlingUnits = new();

    /// <summary>
    /// Decides whether the column visibility flags below are taken from the allocations' lots or
    /// from the product's own flags.
    /// </summary>
    private bool HasAnyAllocationLot =>
        DocumentLine?.DocumentLineAllocations?.Any(a => a?.Lot != null) ?? false;

    /// <summary>
    /// Example: with two allocations where only one lot has HasLayDate, the column shows whatever
    /// the product says; with no lots at all the product flag decides, and a missing product gives
    /// false.
    /// </summary>
    public bool LayDateColumnVisible =>
        HasAnyAllocationLot
            ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasLayDate == true)
            : DocumentLine?.Product?.HasLayDate ?? false;

    public bool EggProducerCodeColumnVisible =>
        HasAnyAllocationLot
            ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasEggProducerCode == true)
            : DocumentLine?.Product?.HasEggProducerCode ?? false;

    public bool BestBeforeDateColumnVisible =>
        HasAnyAllocationLot
            ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasBestBeforeDate == true)
            : DocumentLine?.Product?.HasBestBeforeDate ?? false;

    public bool EggProductionSystemColumnVisible =>
        HasAnyAllocationLot
            ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasEggProductionSystem == true)
            : DocumentLine?.Product?.HasEggProductionSystem ?? false;

	/// <summary>
	/// Computed, so OnProductChanged raises its change notification by hand whenever the product is
	/// replaced.
	/// </summary>
	public bool IsProductPackagingVisible
	{
        get
		{
            return DocumentLine.Product?.ProductType?.Code == "packagedegg";
        }
	}



    /// <summary>
    /// The document checks run before any service is resolved. An Outgoing, Internal or Hatchery
    /// document without an origin throws. So does a Hatchery document without a lay date, or an
    /// Incoming one without a supplier.
    /// </summary>
    public DocumentLineDetailViewModel(bool isViewMode, DocumentModel documentModel, DocumentLine? documentLine, List<HandlingUnit> handlingUnits)
    {
        this.IsViewMode = isViewMode;
        _documentModel = documentModel;
        _handlingUnits = handlingUnits;

        _operationType = _documentModel.DocumentType.OperationType;
        _series = _documentModel.Series;
        _layDate = _documentModel.LayDate;
        _originLocation = _documentModel.OriginLocation;

        if (_operationType == OperationType.Outgoing || _operationType == OperationType.Internal || _operationType == OperationType.Hatchery)
        {
            if (_originLocation == null)
                throw new ArgumentNullException("Erro Interno - Parametro em falta (_originLocation)");
        }

        if (_operationType == OperationType.Hatchery)
        {
            if (_layDate == null)
                throw new ArgumentNullException("Erro Interno - Parametro em falta (_layDate is null)");
        }

        if (_operationType == OperationType.Incoming)
        {
            if (_documentModel.Supplier == null)
                throw new ArgumentNullException("Erro Interno - Parametro em falta (Fornecedor)");
        }

        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _handlingUnitTypeService    = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _inventoryService           = ServiceLocator.GetRequiredService<IInventoryService>();
        _logger                     = ServiceLocator.GetRequiredService<Microsoft.Extensions.Logging.ILogger<DocumentLineDetailViewModel>>();
        _lotTypeService             = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService       = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService             = ServiceLocator.GetRequiredService<IProductService>();
        _uiThreadHelper             = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Not awaited, so the constructor returns before DocumentLine and HandlingUnits are
        // filled; any error inside is reported by dialog and RequestClose instead of reaching the
        // caller.
        InitializeAsync(documentLine);
    }

    private async Task InitializeAsync(DocumentLine? documentLine)
    {
        try
        {
            // Lookup lists are loaded before the line is wrapped, so pallet type and lot types are
            // known once the grid is bound.
            await RefreshDataAsync();


            // --------------------------
            // Permissões de campo
            // --------------------------
            IsIncoming   = new[] { OperationType.Incoming, OperationType.Hatchery }.Contains(_operationType);
            IsProduction = _operationType == OperationType.ProductionIn;

            // Each allocation's destination handling unit is replaced by the instance in the
            // shared list with the same identifier. The grid and packing then work on one set of
            // objects. First throws when no identifier matches, which lands in the catch below and
            // closes the dialog.
            foreach (var documentLineAllocation in documentLine!.DocumentLineAllocations ?? [])
            {
                if (documentLineAllocation.DestinationHandlingUnit != null)
                {

                    documentLineAllocation.DestinationHandlingUnit = _handlingUnits
                              .First(hu => hu.HandlingUnitIdentifier == documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier);

                }
            }
            DocumentLineModel documentLineModel = new DocumentLineModel(documentLine!);
            foreach (var documentLineAllocation in documentLineModel.DocumentLineAllocations)
            {
                // RefreshUomOptions builds new option objects, so the old selection no longer
                // matches by reference; it is re-found by Uom Id and becomes null if that unit is
                // no longer offered.
                documentLineAllocation.RefreshUomOptions();

                if (documentLineAllocation.SelectedUomOption != null)
                {
                    documentLineAllocation.SelectedUomOption = documentLineAllocation.UomOptions
                        .FirstOrDefault(x => x.Uom.Id == documentLineAllocation.SelectedUomOption.Uom.Id);
                }
            }
            // Assigned last so OnDocumentLineChanged attaches its handlers to the fully prepared
            // model.
            DocumentLine = documentLineModel;
            HandlingUnits = _handlingUnits;
        }
        catch (Exception ex)
        {
            // On any failure the error is logged, shown, and the dialog is asked to close with
            // false.
            _logger.LogError(ex, "Erro ao inicializar DocumentLineDetailVM");
            _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
            RequestClose?.Invoke(false, null);
            return;
        }
    }

    /// <summary>
    /// Only a Product change matters here; other property changes on the line are ignored.
    /// </summary>
    private void DocumentLineModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(DocumentLineModel.Product))
        {
            OnProductChanged();
        }
    }

private void OnProductChanged()
{
    // UOM follows the product and packaging defaults to its first packaging; clearing the product
    // sets both to null.
    DocumentLine.UOM = DocumentLine.Product?.UOM;
	DocumentLine.ProductPackaging = DocumentLine.Product?.ProductPackagings?.FirstOrDefault()?.GetEntity();
    OnPropertyChanged(nameof(IsProductPackagingVisible));
}

    /// <summary>
    /// Moves the collection and property subscriptions from the old model to the new one, so the
    /// old model no longer drives this view. It then refreshes the columns, because the new model
    /// may carry different lots.
    /// </summary>
    partial void OnDocumentLineChanged(DocumentLineModel oldValue, DocumentLineModel newValue)
    {
        if (ReferenceEquals(oldValue, newValue))
            return;

        if (oldValue != null)
        {
            oldValue.DocumentLineAllocations.CollectionChanged -= DocumentLineAllocations_CollectionChanged;
            oldValue.PropertyChanged -= DocumentLineModel_PropertyChanged;
        }

        if (newValue != null)
        {
            newValue.DocumentLineAllocations.CollectionChanged += DocumentLineAllocations_CollectionChanged;
            newValue.PropertyChanged += DocumentLineModel_PropertyChanged;
        }

        RefreshLotColumnVisibilities();
    }

    private void DocumentLineAllocations_CollectionChanged(
        object? sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Adding or removing allocations can change whether any lot is present, which switches the
        // visibility source.
        RefreshLotColumnVisibilities();
    }
   
   private void RefreshLotColumnVisibilities()
    {
        // The four visibility properties are computed, so the view only re-reads them when these
        // notifications are raised.
        OnPropertyChanged(nameof(LayDateColumnVisible));
        OnPropertyChanged(nameof(EggProducerCodeColumnVisible));
        OnPropertyChanged(nameof(BestBeforeDateColumnVisible));
        OnPropertyChanged(nameof(EggProductionSystemColumnVisible));
    }

    private async Task RefreshDataAsync()
    {
        // The four loads run concurrently; an exception from any of them surfaces here once all
        // have finished and reaches InitializeAsync's catch.
        await Task.WhenAll(
            RefreshEggProducerCodesAsync(),
            RefreshEggProductionSystemsAsync(),
            RefreshHandlingUnitTypesAsync(),
            RefreshLotTypesAsync()
        );
    }
    private async Task RefreshEggProducerCodesAsync()
    {
        // Codes come from the supplier's egg producer sites; without a supplier the list is left
        // empty.
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProducerCodes.Clear();
            foreach (var eggProducerSite in _documentModel.Supplier?.EggProducerSites ?? [])
            {
                EggProducerCodes.Add(eggProducerSite.Code);
            }
        });
    }
    
    private async Task RefreshEggProductionSystemsAsync()
    {
        // Fetched asynchronously, then the bound collection's contents are replaced on the UI
        // thread.
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
        _uiThreadHelper.RunOnUIThread(() =>
        {
            EggProductionSystems.Clear();
            foreach (var eggProductionSystem in eggProductionSystems)
            {
                EggProductionSystems.Add(eggProductionSystem);
            }
        });
    }   

    private async Task RefreshHandlingUnitTypesAsync()
    {
        var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();

        // First throws if no pallet type exists, which fails the whole initialization.
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
    }

    private async Task RefreshLotTypesAsync()
    {
        _lotTypes = await _lotTypeService.GetAllAsync();
    }

    /// <summary>
    /// Creates an allocation for the quantity not yet allocated, for example ordered 100 and
    /// allocated 70 gives 30, while allocated 120 gives 0 rather than a negative amount.
    /// </summary>
    [RelayCommand]
    private void AddDocumentLineAllocation()
    {
        decimal orderedQuantity   = DocumentLine.OrderedQuantity;
        decimal allocatedQuantity = DocumentLine.GetAllocatedQuantity();
        decimal pendingQuantity   = Math.Max(orderedQuantity - allocatedQuantity, 0);

        var newDocumentLineAllocation = new DocumentLineAllocationModel
        {
            Product  = DocumentLine.Product,
            Quantity = pendingQuantity,
            UOM      = DocumentLine.UOM,
        };

        // Lot-tracked products get a fresh Lot that copies the product's lot type and its date,
        // producer and system requirements.
        if (DocumentLine.Product?.StockTrackingType?.Code == "lot")
            newDocumentLineAllocation.Lot = new Lot
            {
                LotType = DocumentLine.Product.ProductType.LotType,
                Series  = _series,
                Product = DocumentLine.Product.GetEntity(),

                EggProductionSystemRequirement = DocumentLine.Product.EggProductionSystemRequirement,
                EggProducerCodeRequirement = DocumentLine.Product.EggProducerCodeRequirement,
                LayDateRequirement = DocumentLine.Product.LayDateRequirement,
                ProductionDateRequirement = DocumentLine.Product.ProductionDateRequirement,
                BestBeforeDateRequirement = DocumentLine.Product.BestBeforeDateRequirement,
            };

        // Selects the option with the same Uom as the line, or the first option when the line has
        // no selection.
        newDocumentLineAllocation.SelectedUomOption = DocumentLine.SelectedUomOption == null
            ? newDocumentLineAllocation.UomOptions.FirstOrDefault()
          : newDocumentLineAllocation.UomOptions.FirstOrDefault(uo => uo.Uom.Id == DocumentLine.SelectedUomOption!.Uom.Id);

        // Adding raises CollectionChanged, which refreshes column visibility; the new row is then
        // selected so it can be edited at once.
        DocumentLine.DocumentLineAllocations.Add(newDocumentLineAllocation);
        SelectedDocumentLineAllocation = newDocumentLineAllocation;
    }

    /// <summary>
    /// Creates a new pallet handling unit and makes it the selected allocation's destination.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPackDocumentLineAllocation))]
    public void PackDocumentLineAllocation()
    {
        if (SelectedDocumentLineAllocation == null)
            return;

        if (SelectedDocumentLineAllocation.DestinationHandlingUnit != null)
        {
            _messageDialogService.Show("Já paletizado", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // Counters are numbered only among unsaved units (Id null), for example unsaved counters 3
        // and 7 give 8, and no unsaved units gives 1; saved units are ignored.
        int nextNumber = HandlingUnits.Where(hu => hu.Id == null).Select(hu => (int?)hu.Counter).Max().GetValueOrDefault() + 1;

        // Counter 8 becomes "SSCC00000008" on an Outgoing document and "PAL0008" on any other.
        var prefix = _operationType == OperationType.Outgoing ? "SSCC" : "PAL";
        var format = _operationType == OperationType.Outgoing ? "D8" : "D4";

        HandlingUnit newHandlingUnit = new HandlingUnit
        {
            HandlingUnitTypeId = _palletHandlingUnitType?.Id,
            Counter = nextNumber,
            HandlingUnitIdentifier = prefix + nextNumber.ToString(format),
        };
        // Appended to the shared list before assignment, so the new unit is available to the list
        // the grid reads.
        HandlingUnits.Add(newHandlingUnit);
        SelectedDocumentLineAllocation.DestinationHandlingUnit = newHandlingUnit;
    }

    /// <summary>
    /// Packing is refused for ProductionOut lines and needs a selected allocation that has no
    /// destination yet.
    /// </summary>
    public bool CanPackDocumentLineAllocation()
    {
        if (DocumentLine.DocumentLineType == DocumentLineType.ProductionOut)
            return false;

        if (SelectedDocumentLineAllocation == null)
            return false;

        if (SelectedDocumentLineAllocation.DestinationHandlingUnit != null)
            return false;

        return true;
    }

    /// <summary>
    /// Only the reference is cleared; the handling unit stays in HandlingUnits.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanUnpackDocumentLineAllocation))]
    public void UnpackDocumentLineAllocation()
    {
        if (SelectedDocumentLineAllocation == null)
            return;

        SelectedDocumentLineAllocation.DestinationHandlingUnit = null;
    }

    /// <summary>
    /// The mirror of CanPackDocumentLineAllocation: the selected allocation must already have a
    /// destination.
    /// </summary>
    public bool CanUnpackDocumentLineAllocation()
    {
        if (DocumentLine.DocumentLineType == DocumentLineType.ProductionOut)
            return false;

        if (SelectedDocumentLineAllocation == null)
            return false;

        if (SelectedDocumentLineAllocation.DestinationHandlingUnit == null)
            return false;

        return true;
    }

    /// <summary>
    /// After removal the selection moves to the same index, or to the last row when the removed one
    /// was last. For example, removing index 2 of 3 selects index 1, and removing index 0 of 3
    /// selects the new index 0.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveDocumentLineAllocation))]
    private void RemoveDocumentLineAllocation()
    {
        if (SelectedDocumentLineAllocation == null)
            return;

        int currentAllocationIndex = DocumentLine.DocumentLineAllocations.IndexOf(SelectedDocumentLineAllocation);

        // A selection that is not in the collection leaves everything unchanged.
        if (currentAllocationIndex < 0)
            return;

        DocumentLine.DocumentLineAllocations.Remove(SelectedDocumentLineAllocation);

        if (DocumentLine.DocumentLineAllocations.Count > 0)
        {
            var nextIndexToSelect = Math.Min(currentAllocationIndex, DocumentLine.DocumentLineAllocations.Count - 1);

            SelectedDocumentLineAllocation = DocumentLine.DocumentLineAllocations[nextIndexToSelect];

        }
        else
        {
            SelectedDocumentLineAllocation = null;
        }
    }

    private bool CanRemoveDocumentLineAllocation()
    {
        return SelectedDocumentLineAllocation != null;
    }

    /// <summary>
    /// Stops at the first failing allocation and shows one message. Checks run in order: quantity,
    /// unit, lot code for lot-tracked products, then producer code and lay date for raw eggs. A
    /// line with no allocations passes.
    /// </summary>
    protected bool Validate()
    {
        // Validar se as Linhas têm, 
        //      UOM
        //      Quantidade
        foreach (var documentLineAllocation in DocumentLine.DocumentLineAllocations)
        {
            if (documentLineAllocation.Quantity <= 0)
            {
                _messageDialogService.Show("Linhas com Quantidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (documentLineAllocation.UOM == null)
            {
                _messageDialogService.Show("Linhas com Unidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            // Se o produto é rastreado por LOTE, então tem que informar o Lote.
            if (documentLineAllocation.Product.StockTrackingType.Code == "lot")
            {
                if (documentLineAllocation.Lot == null || string.IsNullOrWhiteSpace(documentLineAllocation.Lot.Code))
                {
                    _messageDialogService.Show("Linhas com Lote inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }
            }

            if (documentLineAllocation.Product.ProductType.Code == "rawegg")
            {
                if (string.IsNullOrWhiteSpace(documentLineAllocation.Lot.EggProducerCode))
                {
                    _messageDialogService.Show("Linhas com Código de Produtor inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }

                if (documentLineAllocation.Lot.LayDate == null)
                {
                    _messageDialogService.Show("Linhas com Data de Postura inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }
            }
        }

        return true;
    }

    [RelayCommand]
    private void Save()
    {
        if (!Validate())
            return;

        // Only a line that passed validation is converted back to an entity and returned to the
        // caller.
        DocumentLine documentLine = DocumentLine.GetEntity();

        RequestClose?.Invoke(true, documentLine);
    }

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);


    [RelayCommand]
    public void ProductClear()
    {
        // Setting Product to null fires OnProductChanged, which also clears the UOM and packaging.
        DocumentLine.Product = null;
    }

    /// <summary>
    /// Opens the product search with a filter built from the document. Incoming documents are
    /// limited to the supplier's product types, while code "EX" restricts to packaged eggs.
    /// Products already on the document's lines are always excluded.
    /// </summary>
    [RelayCommand]
    public async Task ProductSearch()
    {
        List<Guid>? productTypeIds = null;
        var isDialogForPackagedEggs = false;

        if (_documentModel.DocumentType.OperationType == Shared.Common.ValueObjects.OperationType.Incoming)
        {
            // An Incoming document without a supplier returns without opening the dialog.
            if (_documentModel.Supplier == null)
                return;

            // Apenas produtos compatíveis com o tipo de fornecedor
            productTypeIds = _documentModel.Supplier.SupplierProductTypes.Where(spt => spt.ProductTypeId != null).Select(spt => spt.ProductTypeId!.Value).ToList();
        }

        // ------------------
        // Tipo de documento "Expedição", apenas "Ovos Embalados"
        // ------------------
        if (_documentModel.DocumentType.Code == "EX")
        {
            productTypeIds = [ProductType.PackagedEggId];
            isDialogForPackagedEggs = true;
        }

        // ---------------------------------------------------------
        // Construir filtro, passar os produtos que já estão nas linhas, impedir poderem ser repetidos
        // ---------------------------------------------------------
        var productFilter = new ProductFilter
        {
            ExcludedIds = _documentModel
                .DocumentLines
                ?.Where(dl => dl.Product != null)
                .Select(dl => dl.Product!.Id!.Value)
                .Distinct()
                .ToList() ?? [],
            ProductTypeIds = productTypeIds
        };

        ProductSearchDialog dlg = new ProductSearchDialog(productFilter, isDialogForPackagedEggs);

        // Selecionado
        if (dlg.ShowDialog() == true && dlg.Result != null)
        {
            // The chosen product is reloaded with minimal includes; if it is not found the current
            // product is left unchanged.
            var product = await _productService.FindByIdAsync(dlg.Result.Id!.Value, ProductUtil.MinimalIncludes);

            if (product == null)
            {
                return;
            }
            // Wrapping and assigning the product fires OnProductChanged, which resets the UOM and
            // packaging for the new product.
            DocumentLine.Product = new ProductModel(product);
        }
    }
}
