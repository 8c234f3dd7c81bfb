/*
 * Lists the product batches of the unfinished production run on this terminal's egg grader and
 * lets the operator confirm, simulate, preprint and label boxes and confirm finished batches.
 * Initialization loads the terminal context first, because item loading needs its egg grader, and
 * then loads items and production systems together. Entity change events reload the list unless a
 * command has suspended them with SuppressExternalRefresh. Commands run their service calls
 * through ExecuteExclusiveAsync, which admits one operation at a time, then reload items
 * explicitly. Label output goes through GetPackagingLabelsPrintOptionsAsync, which may prompt and
 * persist settings, and PrintBoxLabel, which reads the current selection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Common.Dtos;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using Shared.Common.Disposables;
using System.Windows.Data;
using System.ComponentModel;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionConfirmationViewModel : ViewModelBase
{
  /// <summary>
  /// Dependencies are assigned once in the constructor. Box and batch changes go through the
  /// production run service, and label output uses the terminal and document printing services.
  /// </summary>
  private readonly IDocumentService _documentService;
  private readonly IDocumentStatusService _documentStatusService;
  private readonly IDocumentTypeService _documentTypeService;
  private readonly DocumentPrintingService _documentPrintingService;
  private readonly IEggGraderService _eggGraderService;
  private readonly IEggProductionSystemService _eggProductionSystemService;
  private readonly IInventoryService _inventoryService;
  private readonly ILogger<ProductionConfirmationViewModel> _logger;
  private readonly ILotService _lotService;
  private readonly ILocationService _locationService;
  private readonly IMessageDialogService _messageDialogService;
  private readonly IProductionBatchService _productionBatchService;
  private readonly IProductionRunService _productionRunService;
  private readonly IProductionStateService _productionStateService;
  private readonly ISeriesService _seriesService;
  private readonly ITerminalService _terminalService;
  private readonly ITradeLotService _tradeLotService;
  private readonly SessionManager _sessionManager;
  private readonly IEntityEventStore _entityEventStore;


  /// <summary>
  /// Terminal context is filled by RefreshTerminalAsync and stays null until that call succeeds.
  /// RefreshItemsAsync does nothing while _eggGrader is null.
  /// </summary>
  private Terminal? _terminal;
  private Location? _terminalBuilding;
  private Series? _terminalSeries;
  private EggGrader? _eggGrader;
  private EggGraderModel? _eggGraderModel;

  [ObservableProperty]
  protected EggProductionSystem? selectedEggProductionSystem;

  /// <summary>
  /// Once the view model is initialized, changing this value triggers an item reload through
  /// OnProductionDateChanged.
  /// </summary>
  [ObservableProperty]
  protected DateTime productionDate = DateTime.Today;

  [ObservableProperty]
  protected ObservableCollection<EggProductionSystem> eggProductionSystems = [];

  /// <summary>
  /// Changing the selection re-evaluates CanExecute for each listed command. RefreshItemsAsync
  /// assigns the selection again after every reload so these checks run against the reloaded row.
  /// </summary>
  [ObservableProperty]
  [NotifyCanExecuteChangedFor(nameof(ConfirmWithoutRobotReadCommand))]
  [NotifyCanExecuteChangedFor(nameof(ManualConfirmCommand))]
  [NotifyCanExecuteChangedFor(nameof(PreprintLabelsCommand))]
  [NotifyCanExecuteChangedFor(nameof(IncExpProductionCommand))]
  [NotifyCanExecuteChangedFor(nameof(IncrementProductionCommand))]
  [NotifyCanExecuteChangedFor(nameof(IncrementProductionFirstCommand))]
  [NotifyCanExecuteChangedFor(nameof(ConfirmProductionBatchCommand))]
  protected ProductionRunProductBatchModel? selectedItem;

  /// <summary>
  /// Set by RefreshStats to the number of rows in Items, not the number of distinct batches.
  /// </summary>
  [ObservableProperty]
  private int openCount = 0;

  [ObservableProperty]
  private int closedCount = 0;

  /// <summary>
  /// Number of distinct production batches among the rows that are awaiting finished-products
  /// confirmation.
  /// </summary>
  [ObservableProperty]
  private int awaitingConfirmationCount = 0;

  /// <summary>
  /// Cleared and refilled on each refresh rather than replaced, because the constructor attaches
  /// grouping and sorting to the default view of this exact collection instance.
  /// </summary>
  [ObservableProperty]
  protected ObservableCollection<ProductionRunProductBatchModel> items = [];

  /// <summary>
  /// When true, IncExpProduction and the simulated branch of IncrementProduction print a label for
  /// the box code they get back.
  /// </summary>
  [ObservableProperty]
  private bool printSimulatedLabels = true;
  /// <summary>
  /// While above zero, RequestItemsRefresh ignores entity change events. Suppressions nest, so two
  /// active tokens give 2 and both must be disposed. Access goes through Interlocked and Volatile
  /// because event handlers read this field.
  /// </summary>
  private int _suppressRefreshCount;
  /// <summary>
  /// Admits one exclusive operation at a time.
  /// </summary>
  private readonly SemaphoreSlim _operationGate = new(1, 1);
  /// <summary>
  /// Per-async-flow nesting depth. It lets an action already inside the gate call
  /// ExecuteExclusiveAsync again without waiting on the non-reentrant semaphore it already holds.
  /// </summary>
  private readonly AsyncLocal<int> _exclusiveDepth = new();

  public ProductionConfirmationViewModel(
    IDocumentService documentService,
    IDocumentStatusService documentStatusService,
    IDocumentTypeService documentTypeService,
    DocumentPrintingService documentPrintingService,
    IEggGraderService eggGraderService,
    IEggProductionSystemService eggProductionSystemService,
    IInventoryService inventoryService,
    ILogger<ProductionConfirmationViewModel> logger,
    ILotService lotService,
    ILocationService locationService,
    IMessageDialogService messageDialogService,
    IProductionBatchService productionBatchService,
    IProductionRunService productionRunService,
    IProductionStateService productionStateService,
    ISeriesService seriesService,
    ITerminalService terminalService,
    ITradeLotService tradeLotService,
    IEntityEventStore entityEventStore,
    SessionManager sessionManager)
  {
    _documentService = documentService;
    _documentStatusService = documentStatusService;
    _documentTypeService = documentTypeService;
    _documentPrintingService = documentPrintingService;
    _eggGraderService = eggGraderService;
    _eggProductionSystemService = eggProductionSystemService;
    _inventoryService = inventoryService;
    _logger = logger;
    _lotService = lotService;
    _locationService = locationService;
    _messageDialogService = messageDialogService;
    _productionBatchService = productionBatchService;
    _productionRunService = productionRunService;
    _productionStateService = productionStateService;
    _seriesService = seriesService;
    _terminalService = terminalService;
    _tradeLotService = tradeLotService;
    _entityEventStore = entityEventStore;
    _sessionManager = sessionManager;

    // Document and production run changes reload the item list, subject to suppression. Terminal
    // changes reload the terminal context, and that task is not awaited.
    _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
    {
      RequestItemsRefresh();
    });
    _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
    {
      RequestItemsRefresh();
    });
    _entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(evt =>
    {
      RefreshTerminalAsync();
    });

    // Rows are grouped by production batch. Groups are sorted by batch start time, newest first,
    // then by the product's state sort order descending, then by product start date, newest first.
    // The sort uses dotted property paths.
    var view = CollectionViewSource.GetDefaultView(Items);
    view.GroupDescriptions.Clear();
    view.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRunProductBatchModel.ProductionBatch)));
    view.SortDescriptions.Clear();
    view.SortDescriptions.Add(new SortDescription($"{nameof(ProductionRunProductBatchModel.ProductionBatch)}.{nameof(ProductionBatchModel.StartDateTime)}", ListSortDirection.Descending));
    view.SortDescriptions.Add(new SortDescription($"{nameof(ProductionRunProductBatchModel.ProductionRunProduct)}.{nameof(ProductionRunProductModel.StateSortOrder)}", ListSortDirection.Descending));
    view.SortDescriptions.Add(new SortDescription($"{nameof(ProductionRunProductBatchModel.ProductionRunProduct)}.{nameof(ProductionRunProductModel.StartDate)}", ListSortDirection.Descending));
  }

  /// <summary>
  /// Returns a token that ends the suppression when disposed. Commands hold one for their whole run
  /// so events caused by their own service calls don't start a second reload alongside their
  /// explicit RefreshItemsAsync.
  /// </summary>
  protected IDisposable SuppressExternalRefresh()
  {
    Interlocked.Increment(ref _suppressRefreshCount);
    return new DisposableAction(() =>
    {
      Interlocked.Decrement(ref _suppressRefreshCount);
    });
  }

  /// <summary>
  /// Fire-and-forget reload; failures are logged under the method name instead of propagating to
  /// the event handler.
  /// </summary>
  protected void RequestItemsRefresh()
  {
    if (Volatile.Read(ref _suppressRefreshCount) > 0)
    {
      return;
    }
    RefreshItemsAsync().LogExceptions(_logger, nameof(RefreshItemsAsync));
  }

  /// <summary>
  /// An outer call waits for the gate, sets depth to 1 and sets IsBusy on the UI thread. It then
  /// runs the action, and in finally clears IsBusy, resets the depth and releases the gate. A
  /// nested call in the same async flow only raises and lowers the depth. Example: a command enters
  /// with depth 1, a nested call makes it 2, and it returns to 1 afterwards.
  /// </summary>
  private async Task ExecuteExclusiveAsync(Func<CancellationToken, Task> action, CancellationToken ct)
  {
    if (_exclusiveDepth.Value > 0)
    {
      _exclusiveDepth.Value++;
      try
      {
        await action(ct);
      }
      finally
      {
        _exclusiveDepth.Value--;
      }
      return;
    }
    // If the token is cancelled while waiting, nothing has been set yet; the commands here always
    // pass CancellationToken.None.
    await _operationGate.WaitAsync(ct);
    _exclusiveDepth.Value = 1;
    await _uiThreadHelper.RunOnUIThreadAsync(() =>
    {
      IsBusy = true;
      return Task.CompletedTask;
    });
    try
    {
      await action(ct);
    }
    finally
    {
      await _uiThreadHelper.RunOnUIThreadAsync(() =>
      {
        IsBusy = false;
        return Task.CompletedTask;
      });
      // Depth is reset before release so any later call in this flow waits on the gate again.
      _exclusiveDepth.Value = 0;
      _operationGate.Release();
    }
  }


  /// <summary>
  /// Failures are logged and shown in a dialog instead of propagating. Failures in
  /// RefreshTerminalAsync (no terminal on the session, terminal not found, or no grader) surface
  /// here.
  /// </summary>
  protected override async Task InitializeAsync()
  {
    try
    {
      await LoadDataAsync();
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
      _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// The terminal is loaded first because RefreshItemsAsync returns early without _eggGrader.
  /// </summary>
  private async Task LoadDataAsync()
  {
    await RefreshTerminalAsync();
    await RefreshData();
  }



  /// <summary>
  /// Throws if the session has no terminal id, if the terminal is not found, or if the terminal has
  /// no egg grader. The series and location ids are dereferenced without checks. The building is
  /// the terminal location's parent when one exists, going up one level only, and otherwise the
  /// location itself.
  /// </summary>
  protected async Task RefreshTerminalAsync()
  {
    if (!_sessionManager.TerminalId.HasValue)
    {
      throw new InvalidOperationException("Sessão sem terminal");
    }
    var includes = new string[] { "Series", "Location", "ComponentLocation", "FinishedProductLocation", "EggGrader", "EggGrader.PackingCenterLocation" };
    _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes);
    if (_terminal == null)
    {
      throw new Exception("Terminal não encontrado");
    }
    _eggGrader = _terminal.EggGrader ?? throw new Exception("Terminal sem classificadora definida");
    _eggGraderModel = new EggGraderModel(_eggGrader);
    _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
    _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
    if (_terminalBuilding!.ParentId.HasValue)
    {
      _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
    }
  }

  /// <summary>
  /// Items and production systems load concurrently. WhenAll waits for both and then rethrows any
  /// failure.
  /// </summary>
  protected async Task RefreshData()
  {
    var getTasks = new[]
    {
      RefreshItemsAsync(),
      RefreshEggProductionSystems()
    };
    await Task.WhenAll(getTasks);
  }

  /// <summary>
  /// Returns silently when there is no grader or no unfinished run, which leaves the current Items
  /// untouched.
  /// </summary>
  protected async Task RefreshItemsAsync()
  {
    if (_eggGrader == null)
    {
      return;
    }
    var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value, ProductionRunUtil.Includes);
    if (productionRun == null)
    {
      return;
    }
    var productionRunModel = new ProductionRunModel(productionRun);

    // Non-draft product batches of the active production batches
    var productionRunProductBatches = productionRunModel.ActiveProductionBatches
      .Where(pb => pb.ProductionRunProductBatches != null && pb.ProductionRunProductBatches.Any())
      .SelectMany(pb => pb.ProductionRunProductBatches)
      .Where(x => x.ProductionRunProduct != null && x.ProductionRunProduct.IsNotDraft)
      .ToList();

    // Rows are new model instances, so the selection is restored by id. If the selected row is
    // gone, the selection becomes null, which disables every selection-based command.
    _uiThreadHelper.RunOnUIThread(() =>
    {
      var currentBatchId = SelectedItem?.Id;
      Items.Clear();
      foreach (var productionOrder in productionRunProductBatches)
      {
        Items.Add(productionOrder);
      }
      // Try to restore selection by id
      SelectedItem = currentBatchId == null ? null : Items.FirstOrDefault(po => po.Id == currentBatchId);
      RefreshStats();
    });


  }

  /// <summary>
  /// Distinct collapses rows that share a batch, using the batch model's equality. Example: three
  /// rows across two batches with one batch awaiting gives OpenCount 3 and
  /// AwaitingConfirmationCount 1.
  /// </summary>
  protected void RefreshStats()
  {
    var productionBatches = Items.Select(pr => pr.ProductionBatch);
    int _awaitingConfirmationCount = 0;
    foreach (var item in productionBatches.Distinct())
    {
      if (item.IsAwaitingFinishedProductsConfirmation)
      {
        _awaitingConfirmationCount++;
      }
    }
    _uiThreadHelper.RunOnUIThread(() =>
    {
      this.OpenCount = Items.Count;
      this.AwaitingConfirmationCount = _awaitingConfirmationCount;
    });
  }


  /// <summary>
  /// The fetch and all collection changes run inside the UI-thread delegate, so the bound
  /// collection is only modified on that thread.
  /// </summary>
  protected async Task RefreshEggProductionSystems()
  {
    await _uiThreadHelper.RunOnUIThreadAsync(async () =>
    {
      var systems = await _eggProductionSystemService.GetAllAsync();
      EggProductionSystems.Clear();
      EggProductionSystems.Add(new EggProductionSystem() { Name = "Todos" });
      foreach (var item in systems)
      {
        EggProductionSystems.Add(item);
      }
    });
  }

  /// <summary>
  /// The returned task is not awaited, so the handler returns before the reload finishes.
  /// </summary>
  partial void OnProductionDateChanged(DateTime oldValue, DateTime newValue)
  {
    if (!IsInitialized)
    {
      return;
    }
    RefreshItemsAsync();
  }

  /// <summary>
  /// Runs only when the collection property is replaced. The Clear and Add calls in
  /// RefreshEggProductionSystems modify contents and do not trigger it.
  /// </summary>
  partial void OnEggProductionSystemsChanged(ObservableCollection<EggProductionSystem> oldValue, ObservableCollection<EggProductionSystem> newValue)
  {
    if (!IsInitialized)
    {
      return;
    }
    RefreshItemsAsync();
  }

  /// <summary>
  /// Reports a simulated labelled box for the selected batch and product packaging GTIN, receives
  /// the new box code, reloads, and prints when PrintSimulatedLabels is set. PrintBoxLabel reads
  /// SelectedItem after the reload, so it prints nothing if the row disappeared. The print settings
  /// dialog can appear while the gate is held.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanIncExpProduction))]
  private async Task IncExpProduction()
  {
    try
    {
      // Suppression covers the whole command, including the exclusive section and its explicit
      // reload.
      using var _ = SuppressExternalRefresh();
      if (SelectedItem == null || SelectedItem.ProductionBatch == null || SelectedItem.ProductionRunProduct == null || SelectedItem.ProductionRunProduct.ProductionRun == null)
      {
        return;
      }
      if (SelectedItem.ProductionRunProduct.ProductionState?.Code != "inProgress")
      {
        return;
      }
      var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
      if (productionRun.EggGrader == null)
      {
        return;
      }
      await ExecuteExclusiveAsync(async (_) =>
      {
        var boxCode = await _productionRunService.ReportBoxLabeledSimulatedAsync(
          productionRun.Id!.Value,
          SelectedItem.ProductionBatch.Id!.Value,
          SelectedItem.ProductionRunProduct.ProductPackaging.GTIN);
        await RefreshItemsAsync();
        if (PrintSimulatedLabels)
        {
          var printOptions = await GetPackagingLabelsPrintOptionsAsync();
          if (printOptions == null) return;
          await PrintBoxLabel(printOptions, boxCode);
        }
      }, CancellationToken.None);
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao incrementar produção");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// The command is disabled without a batch, once the batch's finished goods are confirmed, or
  /// when the product state code is anything but "inProgress".
  /// </summary>
  private bool CanIncExpProduction()
  {
    if (SelectedItem == null) return false;

    if (SelectedItem.ProductionBatch == null) return false;

    if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed)
    {
      return false;
    }
    if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Lets the operator pick an unconfirmed box. A picked box is confirmed by grader id, batch code,
  /// GTIN and box code. With no pick, a simulated confirmation creates a new box code, which can
  /// then be printed. The list is reloaded at the end.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanIncrementProduction))]
  private async Task IncrementProduction()
  {
    try
    {
      using var _ = SuppressExternalRefresh();
      if (SelectedItem == null || SelectedItem.ProductionBatch == null || SelectedItem.ProductionRunProduct == null || SelectedItem.ProductionRunProduct.ProductionRun == null)
      {
        return;
      }
      if (SelectedItem.ProductionRunProduct.ProductionState?.Code != "inProgress")
      {
        return;
      }
      var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
      if (productionRun.EggGrader == null)
      {
        return;
      }
      var searchCandidates = SelectedItem.ProductionRunBoxes.Where(x => !x.IsConfirmed).Cast<ProductionRunBoxModel>().ToList();
      var dialog = new ProductionRunBoxSearchDialog(searchCandidates);
      var dialogResult = dialog.ShowDialog();
      // Only an explicit false cancels; a true or null dialog result continues.
      if (dialogResult.HasValue && !dialogResult.Value)
      {
        return;
      }
      await ExecuteExclusiveAsync(async (_) =>
      {
        var selected = dialog.Result;
        if (selected != null)
        {
          await _productionRunService.ConfirmBoxAsync(
            productionRun.EggGrader.Id!.Value,
            SelectedItem.ProductionBatch.BatchCode,
            SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
            selected.BoxCode);
        }
        else
        {
          var boxCode = await _productionRunService.ConfirmBoxSimulatedAsync(
            productionRun.Id!.Value,
            SelectedItem.ProductionBatch.Id!.Value,
            SelectedItem.ProductionRunProduct.ProductPackaging.GTIN);
          if (PrintSimulatedLabels)
          {
            var printOptions = await GetPackagingLabelsPrintOptionsAsync();
            if (printOptions == null) return;
            await PrintBoxLabel(printOptions, boxCode);
          }
        }
        await RefreshItemsAsync();
      }, CancellationToken.None);
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao incrementar produção");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// Same enabling rules as CanIncExpProduction.
  /// </summary>
  private bool CanIncrementProduction()
  {
    if (SelectedItem == null) return false;

    if (SelectedItem?.ProductionBatch == null) return false;

    if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed)
    {
      return false;
    }
    if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Confirms the oldest unconfirmed box by LabeledAt without showing a dialog. Nothing happens
  /// when no unconfirmed boxes exist.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanIncrementProductionFirst))]
  private async Task IncrementProductionFirst()
  {
    try
    {
      using var _ = SuppressExternalRefresh();
      if (SelectedItem == null || SelectedItem.ProductionBatch == null || SelectedItem.ProductionRunProduct == null || SelectedItem.ProductionRunProduct.ProductionRun == null)
      {
        return;
      }
      if (SelectedItem.ProductionRunProduct.ProductionState?.Code != "inProgress")
      {
        return;
      }
      var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
      if (productionRun.EggGrader == null)
      {
        return;
      }
      var searchCandidates = SelectedItem.ProductionRunBoxes.Where(x => !x.IsConfirmed).OrderBy(x => x.LabeledAt).ToList();
      if (searchCandidates.Count == 0)
      {
        return;
      }
      var selectedBox = searchCandidates.FirstOrDefault();
      if (selectedBox == null)
      {
        return;
      }

      await ExecuteExclusiveAsync(async (_) =>
      {
        await _productionRunService.ConfirmBoxAsync(
        productionRun.EggGrader.Id!.Value,
        SelectedItem.ProductionBatch.BatchCode,
        SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
        selectedBox.BoxCode);
        await RefreshItemsAsync();
      }, CancellationToken.None);
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao incrementar produção");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// Same enabling rules as CanIncrementProduction.
  /// </summary>
  private bool CanIncrementProductionFirst()
  {
    if (SelectedItem == null) return false;

    if (SelectedItem?.ProductionBatch == null) return false;

    if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed)
    {
      return false;
    }
    if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
    {
      return false;
    }
    return true;
  }


  /// <summary>
  /// Requires a batch that is awaiting confirmation and not yet confirmed. The run id comes from
  /// the row's production run product. There is no suppression and no explicit reload, so the list
  /// changes only when an entity change event reaches RequestItemsRefresh.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanConfirmProductionBatch))]
  private async Task ConfirmProductionBatch()
  {
    if (SelectedItem?.ProductionBatch == null)
    {
      return;
    }
    if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed)
    {
      return;
    }
    if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation)
    {
      return;
    }
    // This command is not run through ExecuteExclusiveAsync, so it can overlap other operations.
    try
    {
      await _productionRunService.ConfirmBatchFinishedProductsAsync(SelectedItem.ProductionRunProduct!.ProductionRunId!.Value, SelectedItem.ProductionBatch.Id!.Value);
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao confirmar lote");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// Mirrors the guards at the start of ConfirmProductionBatch.
  /// </summary>
  private bool CanConfirmProductionBatch()
  {
    if (SelectedItem?.ProductionBatch == null) return false;

    if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed)
    {
      return false;
    }
    if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation)
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Available only while the confirmed quantity is below the reported one: Quantity 10 with
  /// ReportedQuantity 12 enables it, and 12 with 12 does not. Print settings are resolved before
  /// the dialog, whose Result chooses whether to print. With one unconfirmed box it is chosen
  /// automatically; with several, a search dialog is shown.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanConfirmWithoutRobotRead))]
  private async Task ConfirmWithoutRobotRead()
  {
    try
    {
      using var _ = SuppressExternalRefresh();
      if (SelectedItem?.ProductionRunProduct == null) return;
      if (SelectedItem?.ProductionBatch == null) return;
      if (SelectedItem.Quantity >= SelectedItem.ReportedQuantity)
      {
        return;
      }
      if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
      {
        return;
      }
      var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
      if (productionRun.EggGrader == null)
      {
        return;
      }
      var printOptions = await GetPackagingLabelsPrintOptionsAsync();
      if (printOptions == null) return;

      var dialog = new ProductionConfirmWithoutRobotHeadDialog();
      var dialogResult = dialog.ShowDialog();
      // Proceeds only when the dialog returns true and carries a print choice.
      if (dialogResult == null || dialogResult.Value == false || dialog.Result.HasValue == false)
      {
        return;
      }
      bool printLabel = dialog.Result.Value;
      var searchCandidates = SelectedItem.ProductionRunBoxes.Where(x => !x.IsConfirmed).Cast<ProductionRunBoxModel>().ToList();
      if (searchCandidates.Count == 0)
      {
        return;
      }
      ProductionRunBoxModel? selectedBox = null;
      if (searchCandidates.Count == 1)
      {
        selectedBox = searchCandidates.First();
      }
      else
      {
        var boxSearchdialog = new ProductionRunBoxSearchDialog(searchCandidates);
        var boxSearchdialogResult = boxSearchdialog.ShowDialog();
        if (boxSearchdialogResult.HasValue && boxSearchdialogResult.Value == false)
        {
          return;
        }
        if (boxSearchdialog.Result == null)
        {
          return;
        }
        // Looks the chosen box up again by id so the confirmed instance comes from this candidate
        // list.
        selectedBox = searchCandidates.First(x => x.Id == boxSearchdialog.Result.Id);
      }

      await ExecuteExclusiveAsync(async (_) =>
      {
        await _productionRunService.ConfirmBoxAsync(
        productionRun.EggGrader.Id!.Value,
        SelectedItem.ProductionBatch.BatchCode,
        SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
        selectedBox!.BoxCode);
        await RefreshItemsAsync();
      }, CancellationToken.None);
      // Printing happens after the gate is released and uses the selection as restored by the
      // reload.
      if (printLabel)
      {
        await PrintBoxLabel(printOptions, selectedBox.BoxCode);
      }
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao confirmar sem leitura");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  private bool CanConfirmWithoutRobotRead()
  {
    if (SelectedItem?.ProductionRunProduct == null) return false;

    if (SelectedItem?.ProductionBatch == null) return false;

    if (SelectedItem.Quantity >= SelectedItem.ReportedQuantity)
    {
      return false;
    }
    if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Creates a manually registered box, reloads, and always prints its label, regardless of
  /// PrintSimulatedLabels. Print settings are resolved before entering the gate, so cancelling them
  /// skips the registration.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanManualConfirm))]
  private async Task ManualConfirm()
  {
    try
    {
      using var _ = SuppressExternalRefresh();
      if (SelectedItem?.ProductionRunProduct == null) return;
      if (SelectedItem?.ProductionBatch == null) return;
      if (SelectedItem.ProductionRunProduct == null) return;
      if (SelectedItem.ProductionBatch == null) return;
      if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
      {
        return;
      }
      var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
      if (productionRun.EggGrader == null)
      {
        return;
      }
      var printOptions = await GetPackagingLabelsPrintOptionsAsync();
      if (printOptions == null) return;

      await ExecuteExclusiveAsync(async (_) =>
      {
      var boxCode = await _productionRunService.ConfirmBoxManualAsync(
        productionRun.Id!.Value,
        SelectedItem.ProductionBatch.Id!.Value,
        SelectedItem.ProductionRunProduct.ProductPackaging.GTIN);
      await RefreshItemsAsync();
      await PrintBoxLabel(printOptions, boxCode);
      }, CancellationToken.None);
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao efetuar registo manual");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// Enabled whenever the selection has a product and a batch and the product state code is
  /// "inProgress".
  /// </summary>
  private bool CanManualConfirm()
  {
    if (SelectedItem?.ProductionRunProduct == null) return false;

    if (SelectedItem?.ProductionBatch == null) return false;

    if (SelectedItem.ProductionRunProduct == null) return false;
    if (SelectedItem.ProductionBatch == null) return false;

    if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Builds options from the terminal's stored settings, using empty strings and 0 copies for
  /// missing values. If those options are valid they are returned. Otherwise a settings dialog is
  /// shown, prefilled with them. Cancelling returns null, which makes callers abort. Accepted
  /// options are saved to the terminal before being returned, so later calls do not prompt.
  /// </summary>
  private async Task<PrintOptions?> GetPackagingLabelsPrintOptionsAsync()
  {
    var terminalPrintOptions = new PrintOptions(
      PrinterType.WindowsDriver,
      _terminal?.PackagingLabelPrinter ?? string.Empty,
      null,
      _terminal?.PackagingLabelReport ?? string.Empty,
      _terminal?.PackagingLabelNumCopies ?? 0);
    if (terminalPrintOptions.IsValid())
    {
      return terminalPrintOptions;
    }
    var dialog = new ReportTypePrintSettingsDialog("packaginglabels", terminalPrintOptions.Printer, terminalPrintOptions.ReportFileId);
    dialog.ShowDialog();
    if (dialog.DialogResult != true || dialog.Result == null)
    {
      return null;
    }
    await SavePackagingLabelsPrintOptions(dialog.Result);
    return dialog.Result;
  }


  /// <summary>
  /// Does nothing without a terminal or with invalid options. The cached _terminal is updated so
  /// this session uses the new values at once, then a freshly loaded copy with edit includes is
  /// updated and saved. If that reload finds nothing, only the cached copy changes.
  /// </summary>
  private async Task SavePackagingLabelsPrintOptions(PrintOptions printOptions)
  {
    if (_terminal == null || printOptions.IsValid() == false)
    {
      return;
    }
    _terminal.PackagingLabelPrinter = printOptions.Printer;
    _terminal.PackagingLabelReport = printOptions.ReportFileId;
    _terminal.PackagingLabelNumCopies = printOptions.NumCopies;
    var terminal = await _terminalService.FindByIdAsync(_terminal.Id!.Value, TerminalUtil.EditIncludes);
    if (terminal == null)
    {
      return;
    }
    terminal.PackagingLabelPrinter = printOptions.Printer;
    terminal.PackagingLabelReport = printOptions.ReportFileId;
    terminal.PackagingLabelNumCopies = printOptions.NumCopies;
    await _terminalService.SaveAsync(terminal);
  }


  /// <summary>
  /// Asks the service to preprint the entered number of box codes for the selected batch and
  /// packaging GTIN, reloads, then prints each returned code in order with sequential awaits.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanPreprintLabels))]
  private async Task PreprintLabels()
  {
    try
    {
      using var _ = SuppressExternalRefresh();
      if (SelectedItem == null) return;
      if (SelectedItem.ProductionRunProduct == null) return;
      var productionBatch = SelectedItem.ProductionBatch;
      if (productionBatch == null) return;
      if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
      {
        return;
      }
      var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
      if (productionRun.EggGrader == null)
      {
        return;
      }
      var printOptions = await GetPackagingLabelsPrintOptionsAsync();
      if (printOptions == null) return;

      var inputDialog = new NumericInputDialog(
        "Quantidade para pré-impressão",
        "Quantidade",
        min: 1,
        max: 1);
      var result = inputDialog.ShowDialog();
      // A dialog result other than true, a null value, or a non-positive value cancels.
      if (result != true || inputDialog.Result == null || inputDialog.Result <= 0)
      {
        return;
      }
      await ExecuteExclusiveAsync(async (_) =>
      {
        var boxCodes = await _productionRunService.PreprintBoxesAsync(
        productionRun.Id!.Value,
        productionBatch.Id!.Value,
        SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
        (int)inputDialog.Result.Value);
        await RefreshItemsAsync();
        foreach (var code in boxCodes)
        {
          await PrintBoxLabel(printOptions, code);
        }
      }, CancellationToken.None);
    }
    catch (Exception ex)
    {
      _logger.LogError(ex, "Erro ao incrementar produção");
      _messageDialogService.Show($"Erro: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// The label data comes from the current selection, not from the box code's own record; the
  /// method returns silently if the selection, its product or its batch is missing. The quantity is
  /// the BOM fresh egg quantity times the packaging quantity when packaging exists: 6 eggs with a
  /// packaging quantity of 10 gives 60. The GTIN is the packaging's, falling back to the product's.
  /// The best-before date must be set.
  /// </summary>
  private async Task PrintBoxLabel(PrintOptions printOptions, string boxCode)
  {
    if (SelectedItem == null)
    {
      return;
    }
    var productionRunProduct = SelectedItem.ProductionRunProduct;
    if (productionRunProduct == null)
    {
      return;
    }
    var productionRunBatch = SelectedItem.ProductionBatch;
    if (productionRunBatch == null)
    {
      return;
    }
    decimal labelQuantity = (decimal)productionRunProduct.BOM.FreshEggQuantity;
    if (productionRunProduct.ProductPackaging != null)
    {
      labelQuantity *= productionRunProduct.ProductPackaging.Quantity;
    }

    var dto = new PackagingLabelDto
    {
      ProductName = productionRunProduct.Product.Name,
      PackingCenterCode = productionRunBatch.PackingCenterLocation.PackingCentreCode,
      PackingCenterName = productionRunBatch.PackingCenterLocation.Name,
      EggGradeCode = productionRunProduct.Product.EggGrade.Name,
      SizesCode = ProductUtil.GetEggSizeCode(productionRunProduct.Product),
      SizesDescription = ProductUtil.GetEggSizeDescription(productionRunProduct.Product),
      PackingDate = productionRunBatch.ProductionDate.Date,
      BestBeforeDate = productionRunBatch.BestBeforeDate!.Value.Date,
      LotCode = productionRunBatch.BatchCode,
      TradeLotCode = productionRunBatch.TradeLotCode,
      Quantity = labelQuantity,
      Gtin = productionRunProduct.ProductPackaging == null ? productionRunProduct.Product.GTIN : productionRunProduct.ProductPackaging.GTIN,
      BoxCode = boxCode,
      GradingOperatorCode = string.Empty,
      PackingOperatorCode = string.Empty,
      ProductionBatchDocumentCode = string.Empty,
      OperatorCode = string.Empty,
    };
    // Sends the label to the printer, report and copy count from the resolved options.
    await _documentPrintingService.PrintPackagingLabel(dto, printOptions.Printer, printOptions.ReportFileId, printOptions.NumCopies);
  }

  /// <summary>
  /// Only a selection whose product state code is "inProgress" is required; finished-goods
  /// confirmation is not checked here.
  /// </summary>
  private bool CanPreprintLabels()
  {
    if (SelectedItem == null) return false;

    if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress")
    {
      return false;
    }
    return true;
  }
}
