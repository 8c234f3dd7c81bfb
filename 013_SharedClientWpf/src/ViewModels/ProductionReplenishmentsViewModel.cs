/*
 * Shows a terminal's production replenishment lines for the unfinished production run of its egg
 * grader, and lets operators add stock to the run or return it. Initialization resolves the
 * terminal, egg grader and building, then loads the run, whose replenishments are recalculated
 * through a 200 ms trailing debounce into the grouped Replenishments list and summarised in four
 * counters. Replenishments are added from a stock search dialog or from a scanned handling unit
 * label, and returned by selection, by scanning a line's handling unit, or all at once. Entity
 * change events for production runs and documents trigger reloads, so the list follows changes
 * made elsewhere.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Enums;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Data;
using ThrottleDebounce;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionReplenishmentsViewModel : ViewModelBase, ITextInputHandler {
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IInventoryService _inventoryService;
    private readonly ILogger<ProductionReplenishmentsViewModel> _logger;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ProductionReplenishmentService _productionReplenishmentService;
    private readonly IProductService _productService;
    private readonly IProductionRunService _productionRunService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly SessionManager _sessionManager;
    private readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// Debounced wrapper around RefreshReplenishments; bursts of calls within 200 ms collapse into
    /// one trailing recalculation.
    /// </summary>
    private readonly RateLimitedFunc<Task> _refreshReplenishmentsDebounced;
    /// <summary>
    /// Terminal context filled by RefreshTerminal; RefreshProductionRunAsync does nothing while
    /// _eggGrader is still null.
    /// </summary>
    private Terminal? _terminal;
    /// <summary>
    /// Holds the parent of the terminal's location when it has one, otherwise the location itself.
    /// </summary>
    private Location? _terminalBuilding;
    private Series? _terminalSeries;
    private EggGrader? _eggGrader;
    private EggGraderModel? _eggGraderModel;

    [ObservableProperty]
    public partial ProductionRunModel? ProductionRunModel { get; set; } = new ProductionRunModel();

    [ObservableProperty]
    public partial ObservableCollection<EggProductionSystem>? EggProductionSystems { get; set; } = [];

    [ObservableProperty]
    public partial ObservableCollection<ProductionReplenishmentLineModel>? Replenishments { get; set; } = [];

    /// <summary>
    /// Changing the selection re-evaluates whether the add and return commands are enabled.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddReplenishmentCommand))]
    [NotifyCanExecuteChangedFor(nameof(ReturnReplenishmentCommand))]
    public partial ProductionReplenishmentLineModel? SelectedReplenishment { get; set; }

    [ObservableProperty]
    public partial int ReplenishedCount { get; set; }

    [ObservableProperty]
    public partial int UnnecessaryCount { get; set; }

    /// <summary>
    /// Counts a subset of ReplenishedCount: required replenishments with stock that are also
    /// flagged as running low.
    /// </summary>
    [ObservableProperty]
    public partial int RunningLowCount { get; set; }

    [ObservableProperty]
    public partial int WithoutStockCount { get; set; }

    public ProductionReplenishmentsViewModel(IHandlingUnitService handlingUnitService, IInventoryService inventoryService, ILogger<ProductionReplenishmentsViewModel> logger, ILocationService locationService, IMessageDialogService messageDialogService, IProductService productService, ProductionReplenishmentService productionReplenishmentService, IProductionRunService productionRunService, ISeriesService seriesService, ITerminalService terminalService, IToastManager toastManager, IEntityEventStore entityEventStore, SessionManager sessionManager) {
        _handlingUnitService = handlingUnitService;
        _inventoryService = inventoryService;
        _logger = logger;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productService = productService;
        _productionReplenishmentService = productionReplenishmentService;
        _productionRunService = productionRunService;
        _seriesService = seriesService;
        _terminalService = terminalService;
        _toastManager = toastManager;
        _entityEventStore = entityEventStore;
        _sessionManager = sessionManager;

        // Any production run change reloads the run for this grader; the task is discarded, so
        // failures are not observed here.
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt => {
            _ = RefreshProductionRunAsync();
        });

        // Document changes only recalculate replenishments, and go through the debouncer so a
        // burst of events triggers one recalculation.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => {
            _ = RefreshReplenishmentsDebounced();
        });

        // Grouping is set on the default view of the collection instance created at construction;
        // RefreshReplenishments clears and refills that same instance, so the grouping stays in
        // effect.
        ICollectionView view = CollectionViewSource.GetDefaultView(Replenishments);
        // First level groups required against not required replenishments, second level groups the
        // lines of each replenishment.
        view.GroupDescriptions.Add(new PropertyGroupDescription("Parent.IsRequired"));
        view.GroupDescriptions.Add(new PropertyGroupDescription("Parent"));
        _refreshReplenishmentsDebounced = Debouncer.Debounce(RefreshReplenishments, TimeSpan.FromMilliseconds(200), leading: false, trailing: true);
    }

    /// <summary>
    /// Initialization failures, including a session without terminal or a terminal without egg
    /// grader, are logged and shown in a dialog instead of propagating.
    /// </summary>
    protected override async Task InitializeAsync() {
        try {
            await LoadDataAsync();
        } catch (Exception ex) {
            _logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }

    }

    /// <summary>
    /// Order matters: the run lookup needs the egg grader loaded by RefreshTerminal.
    /// </summary>
    private async Task LoadDataAsync() {
        await RefreshTerminal();
        await RefreshData();
        await RefreshProductionRunAsync();
    }

    /// <summary>
    /// Throws when the session has no terminal, the terminal is not found or it has no egg grader,
    /// which stops LoadDataAsync before any run is loaded.
    /// </summary>
    protected async Task RefreshTerminal() {
        if (!_sessionManager.TerminalId.HasValue) throw new InvalidOperationException("Sessão sem terminal");

        string[] includes = ["Series", "Location", "ComponentLocation", "FinishedProductLocation", "EggGrader", "EggGrader.PackingCenterLocation"];
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes);

        if (_terminal == null) throw new Exception("Terminal não encontrado");

        _eggGrader = _terminal.EggGrader ?? throw new Exception("Terminal sem classificadora definida");
        _eggGraderModel = new EggGraderModel(_eggGrader);

        // SeriesId and LocationId are dereferenced with the null-forgiving operator, so a terminal
        // without them fails here.
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value, null);

        _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value, null);

        // Moves one level up only: a location with a parent is replaced by that parent, without
        // walking further up.
        if (_terminalBuilding.ParentId is not null) {
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId!.Value, null);
        }
    }

    /// <summary>
    /// Awaits an empty set of tasks, so it completes without loading anything.
    /// </summary>
    protected async Task RefreshData() {
        await Task.WhenAll([]);
    }

    /// <summary>
    /// Returns silently when there is no egg grader or no unfinished run, leaving the current
    /// ProductionRunModel in place.
    /// </summary>
    protected async Task RefreshProductionRunAsync() {
        if (_eggGrader is null) return;

        var unfinishedProductionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value, null);

        if (unfinishedProductionRun is null) return;

        await LoadProductionRunAsync(unfinishedProductionRun.Id!.Value);
    }

    /// <summary>
    /// Reloads the run with ProductionRunUtil.Includes, replaces the model and schedules a
    /// debounced recalculation; throws ProductionRunNotFoundException if the run vanished.
    /// </summary>
    private async Task LoadProductionRunAsync(Guid productionRunId) {
        var productionRun = await _productionRunService.FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
        if (productionRun is null) throw new ProductionRunNotFoundException();
        ProductionRunModel = new ProductionRunModel(productionRun);
        await RefreshReplenishmentsDebounced();
    }

    private async Task RefreshReplenishmentsDebounced() {
        // Invoke may yield null, in which case a completed task is awaited instead, so callers can
        // always await this method.
        await (_refreshReplenishmentsDebounced.Invoke() ?? Task.CompletedTask);
    }

    /// <summary>
    /// Recalculates replenishments for the current run; on failure the error is only logged and the
    /// existing lines stay as they were.
    /// </summary>
    private async Task RefreshReplenishments() {
        var replenishments = new List<ProductionReplenishmentModel>();
        try {
            replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(ProductionRunModel!, null, false, false, true);
        } catch (Exception ex) {
            _logger.LogError(ex, "Erro ao calcular os abastecimentos de produção");
            return;
        }

        // The collection is bound to the UI, so clearing and refilling happen on the UI thread.
        _uiThreadHelper.RunOnUIThread(() => {
            Replenishments!.Clear();
            foreach (var rep in replenishments) {
                // A replenishment without lines gets a placeholder line carrying only Parent, so
                // it still shows as a group in the grid; its StockLevel stays null.
                if (rep.Lines.Count == 0) {
                    var line = new ProductionReplenishmentLineModel {
                        Parent = rep,
                    };
                    Replenishments!.Add(line);
                    continue;
                }
                foreach (var line in rep.Lines) {
                    Replenishments!.Add(line);
                }
            }
            // Counted here, on the UI thread after the refill, so the stats match the new lines.
            RefreshStats();
        });
    }

    /// <summary>
    /// Counts each replenishment once, not each line. Example: one required replenishment with
    /// stock 5 and running low, one required with stock 0 and one not required give replenished 1,
    /// running low 1, without stock 1 and unnecessary 1.
    /// </summary>
    protected void RefreshStats() {
        int replenishedCount = 0;
        int runningLowCount = 0;
        int withoutStockCount = 0;
        int unnecessaryCount = 0;

        // Several lines share the same Parent, including placeholder lines, so Distinct collapses
        // them to one entry per replenishment.
        var uniqueReplenishments = Replenishments!.Select(r => r.Parent).Distinct();
        foreach (var replenishment in uniqueReplenishments) {
            if (replenishment.IsRequired) {
                // Stock of zero or less counts as without stock, and such a replenishment is never
                // counted as running low.
                if (replenishment.Stock > 0) {
                    replenishedCount++;
                    if (replenishment.IsRunningLow) runningLowCount++;
                } else {
                    withoutStockCount++;
                }
            } else {
                unnecessaryCount++;
            }
        }

        _uiThreadHelper.RunOnUIThread(() => {
            ReplenishedCount = replenishedCount;
            RunningLowCount = runningLowCount;
            WithoutStockCount = withoutStockCount;
            UnnecessaryCount = unnecessaryCount;
        });
    }

    /// <summary>
    /// Double click adds when the selected line has no stock level, which includes placeholder
    /// lines, and returns the line's stock otherwise.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task ReplenishmentsGridDoubleClick() {
        if (SelectedReplenishment is null) return;
        if (!SelectedReplenishment.Parent.IsRequired) return;
        if (SelectedReplenishment.StockLevel is null) {
            await AddReplenishment();
        } else {
            await ReturnReplenishment();
        }
    }

    /// <summary>
    /// Requires a selected line whose replenishment is required. The search is limited to the
    /// product, excludes the run's origin location, is scoped to the parent of that location and
    /// only lists stock in handling units.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task AddReplenishment() {
        if (SelectedReplenishment is null) return;
        if (!SelectedReplenishment.Parent.IsRequired) return;

        var initialFilter = new InventoryFilter {
            ProductIds = [SelectedReplenishment.Parent.Product!.Id!.Value],
            ExcludedLocationIds = [ProductionRunModel!.OriginLocationId!.Value],
            BuildingId = ProductionRunModel.OriginLocation!.ParentId,
            HasHandlingUnit = true
        };

        // Raw egg stock must come from the single egg producer of the run supplies linked to this
        // replenishment, laid no earlier than their earliest lay date.
        if (SelectedReplenishment.Parent.Product!.ProductType.Code == "rawegg") {
            var relevantSupplyIds = SelectedReplenishment.Parent.ProductionRunSupplyIds!;
            if (relevantSupplyIds.Count == 0) throw new Exception("Erro interno - relevantSupplyIds.Count == 0");
            var relevantSupplies = ProductionRunModel.ProductionRunSupplies!.Where(x => relevantSupplyIds.Contains(x.Id!.Value)).ToList();
            if (relevantSupplies.Count == 0) throw new Exception("Erro interno - relevantSupplies.Count == 0");
            var eggProducerCodes = relevantSupplies.Select(s => s.EggProducerSite!.Code!).Distinct().ToList();
            if (eggProducerCodes.Count == 0) throw new Exception("Erro interno - eggProducerCodes.Count == 0");
            // Linked supplies from two different producer sites stop the add with an exception.
            if (eggProducerCodes.Count > 1) throw new Exception("Erro interno - eggProducerCodes.Count > 0");
            var requiredEggProducerCode = eggProducerCodes.First();
            var minLayingDate = relevantSupplies.Min(s => s.LayDate);
            initialFilter = initialFilter with { MinLayingDate = minLayingDate, EggProducerCode = requiredEggProducerCode };
        }

        // The dialog starts from the built filter; a cancelled dialog or a missing selection ends
        // the command without any change.
        var dialog = new StockLevelSearchDialog(initialFilter);
        var result = dialog.ShowDialog();
        if (!result.HasValue || dialog.Result is null) return;

        var stockLevel = dialog.Result;
        // Adds the selected stock level's full quantity, then reloads the run so the lines and
        // counters are recalculated.
        await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
        await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
        _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", "WindowArea");
    }

    private bool CanAddReplenishment() {
        if (SelectedReplenishment is null) return false;
        if (!SelectedReplenishment.Parent.IsRequired) return false;
        return true;
    }

    /// <summary>
    /// Returns only lines that hold a stock level; placeholder lines are ignored.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnReplenishment))]
    private async Task ReturnReplenishment() {
        var replenishmentLine = SelectedReplenishment;
        if (replenishmentLine is null) return;
        if (replenishmentLine.StockLevel is null) return;
        await ReturnReplenishmentCore(replenishmentLine);
    }

    private bool CanReturnReplenishment() {
        if (SelectedReplenishment is null) return false;
        return true;
    }

    /// <summary>
    /// Returns every replenishment of the run in one service call, then reloads the run; errors are
    /// logged and shown in a dialog.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnAllReplenishments))]
    private async Task ReturnAllReplenishments() {
        try {
            await _productionRunService.ReturnAllReplenishmentsAsync(ProductionRunModel!.Id!.Value);
            await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
            _toastManager.Show("Operação realizada com sucesso.", "Successo", "WindowArea");
        } catch (Exception ex) {
            _logger.LogError(ex, "Erro ao retornar todos os abastecimentos");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private bool CanReturnAllReplenishments() {
        return true;
    }

    public async Task HandleTextInputAsync(string text) {
        await ProcessBarcode(text);
    }

    /// <summary>
    /// A scanned code that matches the handling unit identifier of a line already in the list
    /// returns that line; any other code is tried as a new handling unit to add.
    /// </summary>
    protected async Task<bool> ProcessBarcode(string barcodeText) {
        var foundInReplenishments = Replenishments!.Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier is not null).FirstOrDefault(l => l.StockLevel!.HandlingUnit!.HandlingUnitIdentifier == barcodeText);
        if (foundInReplenishments is not null) {
            await ReturnReplenishmentCore(foundInReplenishments);
            return true;
        }
        return await TryLoadLocalProduct(barcodeText);
    }

    /// <summary>
    /// Returns a line's stock to where it came from. Shows a dialog and stops on any failed check,
    /// and catches service errors so they are logged and shown instead of propagating.
    /// </summary>
    protected async Task ReturnReplenishmentCore(ProductionReplenishmentLineModel productionReplenishmentLine) {
        try {
            if (productionReplenishmentLine.StockLevel is null) {
                _messageDialogService.Show("Erro interno - stock level não encontrado", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            var stockLevel = productionReplenishmentLine.StockLevel;
            var productionReplenishment = productionReplenishmentLine.Parent;
            // Only the first line in the replenishment's queue is blocked while a linked supply is
            // active or a linked product is in progress.
            if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue) {
                foreach (var productionRunSupplyId in productionReplenishment.ProductionRunSupplyIds!) {
                    var productionRunSupplyModel = ProductionRunModel!.ProductionRunSupplies!.FirstOrDefault(prp => prp.Id == productionRunSupplyId);
                    if (productionRunSupplyModel is not null) {
                        if (productionRunSupplyModel.ProductionRunSupplyStatus?.Code == "active") {
                            _messageDialogService.Show($"Não é possível devolver este abastecimento: O fornecimento {productionRunSupplyModel.EggOrigin?.SupplierName} está produção", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                            return;
                        }
                    }
                }

                foreach (var productionRunProductId in productionReplenishment.ProductionRunProductIds!) {
                    var productionRunProductModel = ProductionRunModel!.ProductionRunProducts!.FirstOrDefault(prp => prp.Id == productionRunProductId);
                    if (productionRunProductModel is not null) {
                        if (productionRunProductModel.ProductionState?.Code == "inProgress") {
                            _messageDialogService.Show($"Não é possível devolver este abastecimento: O produto {productionRunProductModel.Product?.Name} está produção", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                            return;
                        }
                    }
                }
            }

            // The movement history of this handling unit, lot and product is used to find the
            // location the stock came from.
            var stockHistory = await _inventoryService.GetStockHistoryAsync(new() { HandlingUnitId = stockLevel.HandlingUnit!.Id, LotId = stockLevel.Lot?.Id, ProductIds = [stockLevel.Product!.Id!.Value] });
            // At least two movements are needed: the entry at the current location and an earlier
            // one elsewhere.
            if (stockHistory.Count <= 1) {
                _messageDialogService.Show("Erro interno - não é possível determinar o local de origem", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            // The last movement must be at the stock level's location, otherwise history and stock
            // disagree and nothing is returned.
            var currentLocationId = stockHistory.Last().LocationId;
            if (currentLocationId != stockLevel.Location!.Id) {
                _messageDialogService.Show("Erro interno - descrepancia de local de stock", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            // Example: movements entry at A, exit from A, entry at P with stock now at P; the last
            // entry at a location other than P is the entry at A, so A becomes the return
            // location.
            var returnMovement = stockHistory.LastOrDefault(m => m.LocationId != stockLevel.Location!.Id && m.Direction == StockMovementDirection.Entry);
            if (returnMovement is null) {
                _messageDialogService.Show("Erro interno - não é possível determinar o local de origem", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            var returnLocation = returnMovement.Location;
            var quantity = stockLevel.Quantity;
            // Only the first line in the queue asks for a quantity; other lines return their full
            // stock quantity.
            if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue) {
                var dialog = new ProductionReturnReplenishmentDialog(stockLevel, returnLocation, stockLevel.Quantity);
                var dialogResult = dialog.ShowDialog();
                if (!dialogResult.HasValue || !dialog.Result.HasValue) return;
                var insertedQuantity = dialog.Result.Value.Quantity;
                // A quantity below zero or above the stock level's quantity cancels the return
                // without a message.
                if (insertedQuantity < 0 || insertedQuantity > stockLevel.Quantity) return;
                quantity = insertedQuantity;
            }

            // Unlike the add paths, no reload of the run follows here.
            await _productionRunService.ReturnReplenishmentAsync(ProductionRunModel!.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), quantity, returnLocation.Id!.Value);
            _toastManager.Show("Movimento de saida realizado com sucesso.", "Successo", "WindowArea");

        } catch (Exception ex) {
            _logger.LogError(ex, "Erro ao devolver abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Adds a scanned handling unit to the run. Returns false with an error toast when a check
    /// fails, or without a toast when no handling unit matches the label.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText) {

        var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText, null);
        if (handlingUnit is null) return false;
        List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter() { HandlingUnitId = handlingUnit.Id });
        // Only stock levels with available quantity count, and exactly one is accepted, so the
        // product to add is unambiguous.
        List<StockLevel> availableStockLevels = stockLevels.Where(sl => sl.Available > 0).ToList();
        if (availableStockLevels.Count == 0) {
            _toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}", "Erro", "WindowArea");
            return false;
        }
        if (availableStockLevels.Count > 1) {
            _toastManager.ShowError($"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", "Erro", "WindowArea");
            return false;
        }
        // Scanning requires at least one active production batch on the run.
        if (ProductionRunModel!.ActiveProductionBatches!.Count == 0) {
            _toastManager.ShowError($"Nenhum lote de produção ativo", "Erro", "WindowArea");
            return false;
        }
        var stockLevel = availableStockLevels.First();
        // Picks the first replenishment in the list whose product matches the scanned stock; the
        // stock is only added if the run has a replenishment for that product.
        var replenishment = Replenishments!
            .Select(r => r.Parent)
            .FirstOrDefault(r => r.Product!.Id == stockLevel.Product!.Id);
        if (replenishment is null) {
            _toastManager.ShowError($"Nenhum abastecimento encontrado para o produto {stockLevel.Product!.Name}", "Erro", "WindowArea");
            return false;
        }
        // The product is reloaded with its ProductType so the raw egg check can read the type
        // code.
        var product = await _productService.FindByIdAsync(replenishment.Product!.Id!.Value, [nameof(Product.ProductType)]);
        if (product is null) {
            _toastManager.ShowError("Product null", "Erro", "WindowArea");
            return false;
        }
        if (product.ProductType.Code == "rawegg") {
            if (stockLevel.Lot is null) {
                _toastManager.ShowError($"stockLevel.Lot null", "Erro", "WindowArea");
                return false;
            }
            // With a line already queued, the scanned lot's egg producer must equal that of the
            // first line, keeping one producer per run's raw egg replenishment.
            if (replenishment.Lines.Count > 0) {
                var firstLine = replenishment.Lines.First();
                if (stockLevel.Lot.EggProducerCode! != firstLine.StockLevel!.Lot!.EggProducerCode) {
                    _toastManager.ShowError("O produtor não pode ser diferente do definido para esta produção", "Erro", "WindowArea");
                    return false;
                }
            }
        }
        // Adds the stock level's full quantity; the run is not reloaded here.
        await _productionRunService.AddReplenishmentAsync(ProductionRunModel!.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
        _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", "WindowArea");
        return true;
    }
}
