/*
 * View model for a dialog that edits one allocation of a document line while goods are received.
 * The constructor checks the document fields that each operation type needs, resolves its services
 * through ServiceLocator and then starts InitializeAsync without awaiting it. InitializeAsync
 * loads the lookup data in parallel, sets the mode flags and wraps the allocation in an editable
 * model. Save turns the model back into an entity, validates it and raises RequestClose with true
 * and that entity. Cancel, or a failed initialization, raises RequestClose with false and null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace Shared.Client.Wpf.ViewModels
{
    public partial class DocumentLineAllocationReceiptViewModel : ObservableObject
    {
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly IInventoryService _inventoryService;
        private readonly ILogger<DocumentLineAllocationReceiptViewModel> _logger;
        private readonly ILotTypeService _lotTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Filled by RefreshLotTypesAsync, which replaces the whole list rather than editing it in
        /// place.
        /// </summary>
        private List<LotType> _lotTypes = new List<LotType>();
        /// <summary>
        /// Set by RefreshHandlingUnitTypesAsync to the type whose code equals
        /// HandlingUnitType.PalletCode; null until that load finishes.
        /// </summary>
        private HandlingUnitType? _palletHandlingUnitType;
        /// <summary>
        /// These four values are copied from the document in the constructor and checked there
        /// according to the operation type.
        /// </summary>
        private DateTime? _layDate;
        private OperationType _operationType;
        private Series _series;
        private Location? _originLocation;

        /// <summary>
        /// Editable wrapper that InitializeAsync replaces once data is loaded; Save converts it
        /// back to an entity with GetEntity.
        /// </summary>
        [ObservableProperty]
        private DocumentLineAllocationModel documentLineAllocation = new DocumentLineAllocationModel();

        [ObservableProperty]
        private ObservableCollection<EggProductionSystem> eggProductionSystems = new ObservableCollection<EggProductionSystem>();

        /// <summary>
        /// Holds the codes of the supplier's egg producer sites; it stays empty when the document
        /// has no supplier.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<string> eggProducerCodes = new ObservableCollection<string>();

        /// <summary>
        /// Bound copy of the handling units; InitializeAsync assigns it from _handlingUnits only
        /// after the lookups have loaded.
        /// </summary>
        [ObservableProperty]
        private List<HandlingUnit> handlingUnits = new List<HandlingUnit>();

        [ObservableProperty]
        private ObservableCollection<UOM> uoms = new ObservableCollection<UOM>();

        private List<HandlingUnit> _handlingUnits = new List<HandlingUnit>();

        [ObservableProperty]
        private bool isViewMode = false;

        [ObservableProperty]
        private bool isLayDateReadonly;

        /// <summary>
        /// True for both Incoming and Hatchery operations, and set in InitializeAsync.
        /// </summary>
        [ObservableProperty]
        private bool isIncoming = false;

        [ObservableProperty]
        private bool isProduction = false;

        [ObservableProperty]
        private bool isBusy;

        /// <summary>
        /// The flag is true only from Save, which also passes the validated entity; Cancel and
        /// initialization errors pass false and null.
        /// </summary>
        public event Action<bool, DocumentLineAllocation?>? RequestClose;

        private Document _document;
        private DocumentLine _documentLine;

        public DocumentLineAllocationReceiptViewModel(
            bool isViewMode,
            Document document,
            DocumentLine documentLine,
            DocumentLineAllocation documentLineAllocation,
            List<HandlingUnit> handlingUnits,            
            BarcodeProcessor barcodeProcessor)
        {
            IsViewMode = isViewMode;

            _document = document;
            _documentLine = documentLine;
            _handlingUnits = handlingUnits;
            _operationType = _document.DocumentType.OperationType;
            _series = _document.Series;
            _layDate = _document.LayDate;
            _originLocation = _document.OriginLocation;

            // Operations that move stock out of a place need an origin location, so the dialog
            // refuses to open without one.
            if (_operationType == OperationType.Outgoing ||
                _operationType == OperationType.Internal ||
                _operationType == OperationType.Hatchery)
            {
                if (_originLocation == null) { throw new ArgumentNullException("Erro Interno - Parametro em falta (_originLocation)"); }
            }

            // Hatchery needs a lay date in addition to the origin location checked above.
            if (_operationType == OperationType.Hatchery)
            {
                if (_layDate == null) { throw new ArgumentNullException("Erro Interno - Parametro em falta (_layDate is null)"); }
            }

            // Incoming documents must carry a supplier, which is the source of the egg producer
            // codes.
            if (_operationType == OperationType.Incoming)
            {
                if (_document.Supplier == null)
                { throw new ArgumentNullException("Erro Interno - Parametro em falta (Fornecedor)"); }
            }

            // Services are resolved only after the document checks, so a failed check throws
            // before any lookup.
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<DocumentLineAllocationReceiptViewModel>>();
            _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Not awaited: the constructor returns while loading continues, and properties fill in
            // later through change notifications. InitializeAsync catches its own exceptions.
            InitializeAsync(documentLineAllocation);
        }

        private async Task InitializeAsync(DocumentLineAllocation documentLineAllocation)
        {
            try
            {
                // Lookup lists are loaded before the allocation model and handling units are
                // published.
                await RefreshDataAsync();

                IsIncoming = _operationType == OperationType.Incoming || _operationType == OperationType.Hatchery;
                IsProduction = _operationType == OperationType.ProductionIn;
                DocumentLineAllocation = new DocumentLineAllocationModel(documentLineAllocation);
                HandlingUnits = _handlingUnits;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao inicializar DocumentLineDetailVM");
                _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke(false, null);
            }
        }

        private void DocumentLineModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of Product is acted on; every other property is ignored.
            if (e.PropertyName == nameof(DocumentLineAllocation.Product))
            {
                OnProductChanged();
            }
        }

        private void OnProductChanged()
        {
            // A null product sets both UOM and packaging to null. A product with packagings [A, B]
            // gets A's entity as its packaging.
            DocumentLineAllocation.UOM = DocumentLineAllocation.Product?.UOM;
            DocumentLineAllocation.ProductPackaging = DocumentLineAllocation.Product?.ProductPackagings?
                .FirstOrDefault()?.GetEntity();
        }

        private void DocumentLineAllocations_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RefreshLotColumnVisibilities();
        }

        private void RefreshLotColumnVisibilities()
        {
        }

        private async Task RefreshDataAsync()
        {
            // The four loads run concurrently. WhenAll completes when all are done and rethrows if
            // any failed, which lands in InitializeAsync's catch.
            await Task.WhenAll(
                RefreshEggProducerCodesAsync(),
                RefreshEggProductionSystemsAsync(),
                RefreshHandlingUnitTypesAsync(),
                RefreshLotTypesAsync());
        }

        private async Task RefreshEggProducerCodesAsync()
        {       
              // No service call is needed here; the collection is cleared and refilled on the UI
              // thread because it is bound to the view.
              await _uiThreadHelper.RunOnUIThreadAsync(() =>
              {
                  EggProducerCodes.Clear();
                  foreach (var epd in _document.Supplier?.EggProducerSites ?? [])
                  {
                      EggProducerCodes.Add(epd.Code);
                  }
              });
        }

        private async Task RefreshEggProductionSystemsAsync()
        {
            // The fetch runs off the UI thread, and only the update of the bound collection is
            // marshalled back.
            var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // Clearing and refilling keeps the same collection instance that the view is bound
                // to.
                EggProductionSystems.Clear();

                foreach (var eps in eggProductionSystems)
                {
                    EggProductionSystems.Add(eps);
                }
            });
        }
        private async Task RefreshHandlingUnitTypesAsync()
        {
            var allHandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();

            // First throws InvalidOperationException when no pallet type exists, which makes
            // initialization fail.
            _palletHandlingUnitType = allHandlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
        }

        private async Task RefreshLotTypesAsync()
        {
            _lotTypes = await _lotTypeService.GetAllAsync();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, showing one warning and
        /// returning false. For example, quantity 5 with a UOM and a product that is not
        /// lot-tracked returns true without any lot checks.
        /// </summary>
        protected bool Validate(DocumentLineAllocation documentLineAllocation)
        {
            // Zero and negative quantities are both rejected.
            if (documentLineAllocation.Quantity <= 0)
            {

                _messageDialogService.Show("Quantidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (documentLineAllocation.UOM == null)
            {
                _messageDialogService.Show("Unidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if (documentLineAllocation.Product == null)
            {
                _messageDialogService.Show("Produto inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            // Lot rules apply only when the product's stock tracking type code is "lot"; a null
            // tracking type skips them.
            if (documentLineAllocation.Product.StockTrackingType?.Code == "lot")
            {
                var lot = documentLineAllocation.Lot;

                if (lot == null)
                {
                    _messageDialogService.Show("Lote inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }

                // IsNullOrEmpty rejects both a null code and an empty one, but only when the lot
                // requires a producer code.
                if (lot.IsEggProducerCodeRequired && string.IsNullOrEmpty(lot.EggProducerCode))
                {
                    _messageDialogService.Show("Código de Produtor inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                    return false;
                }

                // Each date is required only when its flag on the lot says so.
                if (lot.IsLayDateRequired)
                {
                    if (lot.LayDate == null)
                    {
                        _messageDialogService.Show("Data de Postura inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                        return false;
                    }
                }

                if (lot.IsProductionDateRequired)
                {
                    if (lot.ProductionDate == null)
                    {
                        _messageDialogService.Show("Data de Produção inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                        return false;
                    }
                }

                if (lot.IsBestBeforeDateRequired)
                {
                    if (lot.BestBeforeDate == null)
                    {
                        _messageDialogService.Show("Data de Validade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                        return false;
                    }
                }
            }

            return true;
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        [RelayCommand]
        private void Save()
        {
            // The model is converted first so that validation checks the same entity that is
            // handed back.
            var documentLineAllocationEntity = DocumentLineAllocation.GetEntity();

            if (!Validate(documentLineAllocationEntity))
            {
                // On failure the dialog stays open so the user can correct the input.
                return;
            }

            // The subscriber receives true and the entity, and is left to store or apply it.
            RequestClose?.Invoke(true, documentLineAllocationEntity);
        }
    }
}
