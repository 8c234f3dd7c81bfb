/*
 * Drives a WPF screen that shows one production run for an egg grader, together with its products,
 * supplies, replenishment lines and per-zone consumables. Data enters through
 * LoadCurrentRunForEggGraderAsync or LoadProductionRunAsync. These fetch the run and rebuild
 * ProductionRunModel on the UI thread, and RefreshReplenishments and RefreshConsumables then
 * derive the secondary lists from that model. Afterwards, events from the entity event store drive
 * reloads: grader updates refresh the grader, document changes trigger a debounced replenishment
 * recalculation, and updates to the shown run reload it unless a suppression scope is open.
 * Subclasses supply InitializeCoreAsync, override the virtual hooks and use ExecuteExclusiveAsync
 * to serialise their operations while IsBusy is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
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
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using ThrottleDebounce;
using Shared.Common.Disposables;
using IMessageDialogService = Shared.Ui.Interfaces.IMessageDialogService;
using MessageDialogButton = Shared.Ui.Enums.MessageDialogButton;
using MessageDialogIcon = Shared.Ui.Enums.MessageDialogIcon;
using MessageDialogResult = Shared.Ui.Enums.MessageDialogResult;
using Shared.Client.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

public abstract partial class ProductionRunViewModelBase : ViewModelBase
{
    #region Fields

    protected readonly IEggGraderService _eggGraderService;
    protected readonly IEggProductionSystemService _eggProductionSystemService;
    protected readonly IEntityEventStore _entityEventStore;
    protected readonly IInventoryService _inventoryService;
    protected readonly ILogger _logger;
    protected readonly ILocationService _locationService;
    protected readonly IMessageDialogService _messageDialogService;
    protected readonly ProductionReplenishmentService _productionReplenishmentService;
    protected readonly IProductionRunService _productionRunService;
    protected readonly IProductionRunStatusService _productionRunStatusService;
    protected readonly IProductionRunSupplyStatusService _productionRunSupplyStatusService;
    protected readonly IProductionStateService _productionStateService;
    protected readonly IToastManager _toastManager;

    /// <summary>
    /// _operationGate lets one exclusive operation run at a time. _exclusiveDepth is AsyncLocal, so
    /// it tracks nesting per async flow. An action already inside the gate can therefore call
    /// ExecuteExclusiveAsync again without waiting on a semaphore it holds itself.
    /// </summary>
    private readonly SemaphoreSlim _operationGate = new(1, 1);
    private readonly AsyncLocal<int> _exclusiveDepth = new();
    private readonly System.Reactive.Disposables.CompositeDisposable _disposables = [];
    /// <summary>
    /// _suppressRefreshCount counts the open SuppressExternalRefresh scopes. _refreshPending is set
    /// to 1 when a run refresh is requested while any scope is open, and is reset when the last
    /// scope closes. Both are changed through Interlocked or Volatile because event handlers and
    /// async continuations touch them.
    /// </summary>
    private int _suppressRefreshCount;
    private int _refreshPending;
    /// <summary>
    /// Wraps RefreshReplenishments so that bursts of document events collapse into a single
    /// recalculation; built in the constructor.
    /// </summary>
    private readonly RateLimitedFunc<Task> _refreshReplenishmentsDebounced;

    /// <summary>
    /// Lookup lists filled by RefreshReferenceDataAsync; each refresh replaces the list reference
    /// rather than mutating the existing list.
    /// </summary>
    protected List<ProductionState> _productionStates = [];
    protected List<ProductionRunStatus> _productionRunStatuses = [];
    protected List<ProductionRunSupplyStatus> _productionRunSupplyStatuses = [];

    #endregion

    #region Properties

    /// <summary>
    /// Replacing the model re-evaluates ShowEggGraderSettingsCommand, whose CanExecute reads the
    /// model's grader Id.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ShowEggGraderSettingsCommand))]
    private ProductionRunModel productionRunModel = new();

    [ObservableProperty]
    private ObservableCollection<EggProductionSystem> eggProductionSystems = [];

    [ObservableProperty]
    private ObservableCollection<ProductionReplenishmentLineModel> replenishments = [];

    [ObservableProperty]
    private ObservableCollection<ConsumableModel> consumables = [];

    [ObservableProperty]
    private ProductionReplenishmentLineModel? selectedReplenishment;

    [ObservableProperty]
    private ConsumableModel? selectedConsumable;

    /// <summary>
    /// Raising the change for IsRunning also notifies IsStopped, so bindings to either flag stay in
    /// step.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsStopped))]
    private bool isRunning;

    public bool IsStopped => !IsRunning;

    [ObservableProperty]
    private string mobaRunningStateText = "Estado: Sem informação";

    [ObservableProperty]
    private Brush mobaRunningStateColor = Brushes.LightGray;

    [ObservableProperty]
    private ProductionRunProductModel? selectedProductionRunProduct;

    [ObservableProperty]
    private ProductionRunSupplyModel? selectedProductionRunSupply;

    /// <summary>
    /// Ids of run products that need replenishment for their current packaging. The generated
    /// setter compares this type by reference, so RefreshReplenishments assigns a new set each
    /// time; mutating the existing set in place would not reach the handler below.
    /// </summary>
    [ObservableProperty]
    private HashSet<Guid> productionRunProductsWithReplenishments = [];

    /// <summary>
    /// Copies the new set onto each product model's HasReplenishments flag. Products without an Id
    /// keep their current flag. Models built later by SetupProductionRunModelAsync read the same
    /// set, so the flags survive a reload.
    /// </summary>
    partial void OnProductionRunProductsWithReplenishmentsChanged(HashSet<Guid> oldValue, HashSet<Guid> newValue)
    {
        foreach (var productionRunProductModel in ProductionRunModel.ProductionRunProducts)
        {
            if (productionRunProductModel.Id.HasValue)
                productionRunProductModel.HasReplenishments =
                    newValue.Contains(productionRunProductModel.Id.Value);
        }
    }

    [ObservableProperty]
    private int selectedTabIndex;

    [ObservableProperty]
    private int replenishmentsWithoutStockCount;

    [ObservableProperty]
    private bool hasReplenishmentsWithoutStock;

    [ObservableProperty]
    private int replenishmentsRunningLowCount;

    [ObservableProperty]
    private bool hasReplenishmentsRunningLow;

    /// <summary>
    /// IsEditable is the inverse of this flag and is notified together with it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsEditable))]
    private bool isViewMode;

    public bool IsEditable => !IsViewMode;

    #endregion

    #region Constructors

    protected ProductionRunViewModelBase(
        IEggGraderService eggGraderService,
        IEggProductionSystemService eggProductionSystemService,
        IInventoryService inventoryService,
        ILogger logger,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        ProductionReplenishmentService productionReplenishmentService,
        IProductionRunService productionRunService,
        IProductionRunStatusService productionRunStatusService,
        IProductionRunSupplyStatusService productionRunSupplyStatusService,
        IProductionStateService productionStateService,
        IToastManager toastManager,
        IEntityEventStore entityEventStore)
    {
        _eggGraderService = eggGraderService;
        _eggProductionSystemService = eggProductionSystemService;
        _inventoryService = inventoryService;
        _logger = logger;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productionReplenishmentService = productionReplenishmentService;
        _productionRunService = productionRunService;
        _productionRunStatusService = productionRunStatusService;
        _productionRunSupplyStatusService = productionRunSupplyStatusService;
        _productionStateService = productionStateService;
        _toastManager = toastManager;
        _entityEventStore = entityEventStore;

        // With leading false and trailing true, each call restarts a 200 ms wait and only the last
        // call of a burst runs. For example, events at 0, 50 and 120 ms produce one
        // RefreshReplenishments near 320 ms.
        _refreshReplenishmentsDebounced = Debouncer.Debounce(
            RefreshReplenishments,
            TimeSpan.FromMilliseconds(200),
            leading: false,
            trailing: true);

        // These virtual calls run from the base constructor, so an override executes before the
        // derived class's constructor body has assigned its own fields.
        ConfigureCollectionViews();
        RegisterEntityEventHandlers();
    }

    #endregion

    #region Abstract/Virtual

    protected abstract Task InitializeCoreAsync();

    /// <summary>
    /// Grouping is attached to the default views of the collection instances that exist now. The
    /// class refills Replenishments and Consumables with Clear and Add rather than assigning new
    /// collections, which keeps this grouping in effect. Replenishment lines group first by whether
    /// their parent is required and then by the parent itself.
    /// </summary>
    protected virtual void ConfigureCollectionViews()
    {
        var replenishmentsView = CollectionViewSource.GetDefaultView(Replenishments);

        replenishmentsView.GroupDescriptions.Add(
            new PropertyGroupDescription("Parent.IsRequired"));

        replenishmentsView.GroupDescriptions.Add(
            new PropertyGroupDescription("Parent"));

        var consumablesView = CollectionViewSource.GetDefaultView(Consumables);
        
        consumablesView.GroupDescriptions.Add(
            new PropertyGroupDescription("EggGraderEquipment.Name"));
    }

    /// <summary>
    /// Each registration's disposable goes into _disposables, so DisposeAsyncCore unregisters all
    /// three handlers at once.
    /// </summary>
    protected virtual void RegisterEntityEventHandlers()
    {
        _disposables.Add(
            _entityEventStore.RegisterHandler<EntityUpdatedEvent<EggGrader, Guid>>(evt =>
            {
                // Updates to any grader other than the one on the current run are ignored.
                if (ProductionRunModel.EggGrader == null || ProductionRunModel.EggGrader.Id != evt.EntityId)
                    return;

                RefreshEggGraderAsync().LogExceptions(_logger, nameof(RefreshEggGraderAsync));
            }));

        _disposables.Add(
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
            {
                // Every document change, whatever its Id, schedules the debounced replenishment
                // recalculation; the returned task is only observed for logging.
                RefreshReplenishmentsDebounced().LogExceptions(_logger, nameof(RefreshReplenishmentsDebounced));
            }));

        _disposables.Add(
            _entityEventStore.RegisterHandler<EntityUpdatedEvent<ProductionRun, Guid>>(evt =>
            {
                // Only updates to the run on screen count; with no loaded run, the Id is null and
                // cannot match.
                if (ProductionRunModel == null || evt.EntityId != ProductionRunModel.Id)
                    return;

                RequestProductionRunRefresh();
            }));
    }

    #endregion

    #region Lifecycle

    protected override async Task InitializeAsync()
    {
        try
        {
            // InitializeCoreAsync starts only after the four lookup lists are loaded, so subclass
            // code can rely on them. An exception from either step is logged and shown in a dialog
            // but is not rethrown.
            await RefreshReferenceDataAsync();
            await InitializeCoreAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar {ViewModelType}", GetType().Name);
            _messageDialogService.Show(
                $"Erro ao inicializar: {ex.Message}",
                "Erro Interno",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);
        }
    }

    #endregion

    #region Loading

    protected async Task LoadCurrentRunForEggGraderAsync(Guid eggGraderId)
    {
        // When no unfinished run exists for the grader, the screen is reset to an empty model;
        // otherwise the run is loaded and both derived lists are rebuilt.
        var runInProgress = await _productionRunService.FindUnfinishedByEggGraderIdAsync(eggGraderId);

        if (runInProgress == null)
        {
            await ClearScreenAsync();
            return;
        }

        // Assumes the run returned by the service carries an Id; Value throws if it does not.
        await LoadProductionRunAsync(runInProgress.Id.Value);
        await RefreshReplenishments();
        await RefreshConsumables();
    }

    protected async Task ClearScreenAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // Handlers are detached before the model is replaced, so events from the discarded
            // model no longer reach this view model.
            if (ProductionRunModel != null)
                DetachProductionRunModelHandlers(ProductionRunModel);

            ProductionRunModel = new ProductionRunModel();

            SelectedProductionRunSupply = null;
            SelectedProductionRunProduct = null;
            SelectedReplenishment = null;
            SelectedConsumable = null;

            Replenishments.Clear();
            Consumables.Clear();

            // Assigning a new empty set fires the change handler, which loops over the new, empty
            // model's products.
            ProductionRunProductsWithReplenishments = [];

            RefreshIsRunning();

            return Task.CompletedTask;
        });
    }

    #endregion

    #region Refresh

    /// <summary>
    /// Opens a scope in which RequestProductionRunRefresh only records a pending request. Scopes
    /// nest: two open scopes take the count to 2. Disposing the inner one leaves 1, so refreshes
    /// stay suppressed; disposing the outer one returns the count to 0 and clears _refreshPending.
    /// </summary>
    protected IDisposable SuppressExternalRefresh()
    {
        Interlocked.Increment(ref _suppressRefreshCount);

        return new DisposableAction(() =>
        {
            if (Interlocked.Decrement(ref _suppressRefreshCount) == 0)
            {
                Interlocked.Exchange(ref _refreshPending, 0);
            }
        });
    }

    protected void RequestProductionRunRefresh()
    {
        // While any scope is open, the request is remembered in _refreshPending instead of
        // starting a reload.
        if (Volatile.Read(ref _suppressRefreshCount) > 0)
        {
            Interlocked.Exchange(ref _refreshPending, 1);
            return;
        }

        RefreshProductionRunAsync().LogExceptions(_logger, nameof(RefreshProductionRunAsync));
    }

    /// <summary>
    /// Runs the action under _operationGate with IsBusy set. A nested call in the same async flow
    /// skips the gate. For example, an outer call sets depth 1, and an inner call sees 1, raises it
    /// to 2, runs, and lowers it back to 1. Only the outer call releases the gate.
    /// </summary>
    protected async Task ExecuteExclusiveAsync(Func<CancellationToken, Task> action, CancellationToken ct = default)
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

        // If the token is cancelled while waiting, WaitAsync throws before the gate is acquired or
        // the depth is set, so nothing has to be undone.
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
            // The finally block clears IsBusy first, then resets the depth and releases the gate,
            // so the next caller cannot acquire the gate while this flow's depth is still marked.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                IsBusy = false;
                return Task.CompletedTask;
            });

            _exclusiveDepth.Value = 0;
            _operationGate.Release();
        }
    }

    protected async Task RefreshReferenceDataAsync()
    {
        // The four loads run concurrently; WhenAll faults if any of them fails, after all have
        // finished.
        await Task.WhenAll(
            RefreshEggProductionSystemsAsync(),
            RefreshProductionRunStatusesAsync(),
            RefreshProductionRunSupplyStatusesAsync(),
            RefreshProductionStatesAsync());
    }

    protected async Task RefreshEggProductionSystemsAsync()
    {
        // The list is fetched off the UI thread and then swapped into the bound collection on the
        // UI thread.
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

        _uiThreadHelper.RunOnUIThread(() =>
        {
            EggProductionSystems.Clear();

            foreach (var item in eggProductionSystems)
                EggProductionSystems.Add(item);
        });
    }

    protected async Task RefreshProductionRunStatusesAsync()
    {
        _productionRunStatuses = await _productionRunStatusService.GetAllAsync();
    }

    protected async Task RefreshProductionRunSupplyStatusesAsync()
    {
        _productionRunSupplyStatuses = await _productionRunSupplyStatusService.GetAllAsync();
    }

    protected async Task RefreshProductionStatesAsync()
    {
        _productionStates = await _productionStateService.GetAllAsync();
    }

    protected async Task RefreshEggGraderAsync()
    {
        // Without a grader Id on the current run there is nothing to reload.
        if (ProductionRunModel.EggGrader?.Id == null)
            return;

        var eggGrader = await _eggGraderService.FindByIdAsync(ProductionRunModel.EggGrader.Id.Value, EggGraderUtil.ProductionRunIncludes);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            // A grader that is no longer found clears the model's grader. That change reaches
            // ProductionRunModel_PropertyChanged, which re-evaluates the settings command.
            ProductionRunModel.EggGrader = eggGrader == null ? null : new EggGraderModel(eggGrader);
        });
    }

    protected void RefreshIsRunning()
    {
        // A run is running only when its status code is "in_progress"; a missing model or status
        // counts as stopped.
        IsRunning = ProductionRunModel?.ProductionRunStatus?.Code == "in_progress";
    }

    protected async Task LoadProductionRunAsync(Guid productionRunId)
    {
        var productionRun = await _productionRunService.FindByIdAsync(productionRunId, ProductionRunUtil.Includes);

        // A missing run is reported by throwing rather than by clearing the screen.
        if (productionRun == null)
            throw new ProductionRunNotFoundException();

        await SetupProductionRunModelAsync(productionRun);
    }

    protected async Task SetupProductionRunModelAsync(ProductionRun productionRun)
    {
        // The selected Ids are captured before the model is replaced, because the setters below
        // read the new model's collections.
        var selectedProductionRunSupplyId = SelectedProductionRunSupply?.Id;
        var selectedProductionRunProductId = SelectedProductionRunProduct?.Id;

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            if (ProductionRunModel != null)
                DetachProductionRunModelHandlers(ProductionRunModel);

            // A fresh model is built from the entity; the product flags are then copied from the
            // set of products known to need replenishment.
            var newProductionRunModel = new ProductionRunModel(productionRun);

            // Preserva o flag HasReplenishments já descoberto
            foreach (var productRunProduct in newProductionRunModel.ProductionRunProducts)
            {
                if (productRunProduct.Id.HasValue)
                    productRunProduct.HasReplenishments = ProductionRunProductsWithReplenishments.Contains(productRunProduct.Id.Value);
            }

            ProductionRunModel = newProductionRunModel;

            // Preserva as seleções
            SelectedProductionRunSupply = selectedProductionRunSupplyId == null
                ? null
                : ProductionRunModel.ProductionRunSupplies.FirstOrDefault(x => x.Id == selectedProductionRunSupplyId);

            SelectedProductionRunProduct = selectedProductionRunProductId == null
                ? null
                : ProductionRunModel.ProductionRunProducts.FirstOrDefault(x => x.Id == selectedProductionRunProductId);

            // Default views belong to each collection instance, so sorting and grouping must be
            // configured again for the new model's collections before handlers are attached.
            ConfigureProductionRunViews();
            AttachProductionRunModelHandlers(ProductionRunModel);

            RefreshIsRunning();
        });
    }

    /// <summary>
    /// Active products sort by StateSortOrder descending and then by StartDate ascending. Supplies
    /// sort by IsNext and SortOrder, and are grouped by scope label, then IsNext, then status.
    /// </summary>
    protected virtual void ConfigureProductionRunViews()
    {
        var productionBatchesView = CollectionViewSource.GetDefaultView(ProductionRunModel.ActiveProductionRunProducts);

        productionBatchesView.SortDescriptions.Add(new SortDescription(
            "StateSortOrder",
            ListSortDirection.Descending));

        productionBatchesView.SortDescriptions.Add(new SortDescription(
            "StartDate",
            ListSortDirection.Ascending));

        var productionRunSuppliesView = CollectionViewSource.GetDefaultView(ProductionRunModel.ProductionRunSupplies);

        productionRunSuppliesView.SortDescriptions.Add(new SortDescription(
            "IsNext",
            ListSortDirection.Ascending));

        productionRunSuppliesView.SortDescriptions.Add(new SortDescription(
            "SortOrder",
            ListSortDirection.Ascending));

        productionRunSuppliesView.GroupDescriptions.Add(new PropertyGroupDescription("ScopeGroupLabel"));

        productionRunSuppliesView.GroupDescriptions.Add(new PropertyGroupDescription("IsNext"));

        // Groups supplies by their status object, using the status Id as the grouping key.
        productionRunSuppliesView.GroupDescriptions.Add(
            new ObjectByKeyGroupDescription<ProductionRunSupplyModel, ProductionRunSupplyStatus, Guid?>(
                item => item.ProductionRunSupplyStatus!,
                item => item.Id!));
    }

    /// <summary>
    /// Each attach must be matched by a detach on the same model; Clear, Setup and DisposeAsyncCore
    /// perform the detach.
    /// </summary>
    protected void AttachProductionRunModelHandlers(ProductionRunModel model)
    {
        model.PropertyChanged += ProductionRunModel_PropertyChanged;
        model.ProductionBatchPropertyChanged += ProductionRunModel_ProductionBatchPropertyChanged;
        model.ProductionRunProductPropertyChanged += ProductionRunModel_ProductionRunProductPropertyChanged;
        model.ProductionRunSupplyPropertyChanged += ProductionRunModel_ProductionRunSupplyPropertyChanged;
        model.ProductionRunProducts.CollectionChanged += ProductionRunProducts_CollectionChanged;
    }

    protected void DetachProductionRunModelHandlers(ProductionRunModel model)
    {
        model.PropertyChanged -= ProductionRunModel_PropertyChanged;
        model.ProductionBatchPropertyChanged -= ProductionRunModel_ProductionBatchPropertyChanged;
        model.ProductionRunProductPropertyChanged -= ProductionRunModel_ProductionRunProductPropertyChanged;
        model.ProductionRunSupplyPropertyChanged -= ProductionRunModel_ProductionRunSupplyPropertyChanged;
        model.ProductionRunProducts.CollectionChanged -= ProductionRunProducts_CollectionChanged;
    }

    private void ProductionRunProducts_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Forwards the event to the overridable hook on the thread that raised it, without
        // marshalling to the UI thread.
        OnProductionRunProductsCollectionChanged(sender, e);
    }

    protected virtual void OnProductionRunProductsCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
    }

    private void ProductionRunModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Marshals to the UI thread before reacting. A grader change re-evaluates the settings
        // command, a status change recomputes IsRunning, and every change is then passed to the
        // subclass hook.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            switch (e.PropertyName)
            {
                case nameof(ProductionRunModel.EggGrader):
                    ShowEggGraderSettingsCommand.NotifyCanExecuteChanged();
                    break;

                case nameof(ProductionRunModel.ProductionRunStatus):
                    RefreshIsRunning();
                    break;
            }

            OnProductionRunModelPropertyChanged(sender, e);
        });
    }

    protected virtual void OnProductionRunModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// Unlike the product and supply handlers, this no-op hook is attached directly and receives
    /// batch changes on the raising thread.
    /// </summary>
    protected virtual void ProductionRunModel_ProductionBatchPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    private void ProductionRunModel_ProductionRunProductPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // Changes whose sender is not a product model are dropped before the hook is called.
            if (sender is not ProductionRunProductModel productionRunProductModel)
                return;

            OnProductionRunProductPropertyChanged(productionRunProductModel, e);
        });
    }

    protected virtual void OnProductionRunProductPropertyChanged(ProductionRunProductModel productionRunProductModel, PropertyChangedEventArgs e)
    {
    }

    private void ProductionRunModel_ProductionRunSupplyPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            if (sender is not ProductionRunSupplyModel productionRunSupplyModel)
                return;

            OnProductionRunSupplyPropertyChanged(productionRunSupplyModel, e);
        });
    }

    protected virtual void OnProductionRunSupplyPropertyChanged(ProductionRunSupplyModel productionRunSupplyModel, PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// Reloads the current run by Id and rebuilds both derived lists. An unsaved model without an
    /// Id does nothing. The suppression scope covers the whole reload, so run-update events raised
    /// during it only mark a pending request.
    /// </summary>
    protected async Task RefreshProductionRunAsync()
    {
        if (!ProductionRunModel.Id.HasValue)
            return;

        var productionRunId = ProductionRunModel.Id.Value;

        using var _ = SuppressExternalRefresh();

        var productionRun = await _productionRunService.FindByIdAsync(productionRunId, ProductionRunUtil.Includes)
            ?? throw new ProductionRunNotFoundException();

        await SetupProductionRunModelAsync(productionRun);
        await RefreshReplenishments();
        await RefreshConsumables();
    }

    #endregion

    #region Commands

    [RelayCommand]
    public async Task ShowProductionRequirementsOverview()
    {
        // Without a destination location there is nothing to show the overview for, so no dialog
        // opens.
        if (ProductionRunModel.DestinationLocation == null)
            return;

        // The egg production system is taken from the first active batch; with no active batch the
        // dialog receives a null system Id.
        var eggProductionSystem = ProductionRunModel.ActiveProductionBatches.FirstOrDefault()?.EggProductionSystem;

        var window = new ProductionRequirementsOverviewDialog(
            new ProductionRequirementsOverviewViewModel(ProductionRunModel.DestinationLocation.Id!.Value, eggProductionSystem?.Id));

        // ShowDialog blocks until the modal window closes, and its result is ignored; the
        // completed-task await only gives the command an async signature.
        _ = window.ShowDialog();

        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanShowEggGraderSettings))]
    public async Task ShowEggGraderSettings()
    {
        if (ProductionRunModel.EggGrader?.Id == null)
            return;

        var window = new EggGraderSettingsDialog(ProductionRunModel.EggGrader.Id.Value);
        
        _ = window.ShowDialog();

        await Task.CompletedTask;
    }

    /// <summary>
    /// Also checked inside the command, so invoking it without a grader is a no-op.
    /// </summary>
    protected bool CanShowEggGraderSettings()
    {
        return ProductionRunModel.EggGrader?.Id != null;
    }

    #endregion

    #region Replenishments

    /// <summary>
    /// Counts distinct parents. Required parents with stock above 0 count as available, and those
    /// among them that are running low are counted again as running low; required parents with
    /// stock 0 or below count as without stock. For example, required parents with stock 5 (running
    /// low) and stock 0, plus one optional parent, give running low 1 and without stock 1.
    /// </summary>
    protected void RefreshReplenishmentStats()
    {
        int selectedCount = 0;
        int optionalCount = 0;
        int withoutStockCount = 0;
        int runningLowCount = 0;

        // Several lines can share one parent, so parents are de-duplicated before counting.
        foreach (var replenishment in Replenishments.Select(r => r.Parent).Distinct())
        {
            if (replenishment.IsRequired)
            {
                if (replenishment.Stock > 0)
                {
                    selectedCount++;

                    if (replenishment.IsRunningLow)
                        runningLowCount++;
                }
                else
                {
                    withoutStockCount++;
                }
            }
            else
            {
                optionalCount++;
            }
        }

        _uiThreadHelper.RunOnUIThread(() =>
        {
            ReplenishmentsWithoutStockCount = withoutStockCount;
            HasReplenishmentsWithoutStock = withoutStockCount > 0;
            ReplenishmentsRunningLowCount = runningLowCount;
            HasReplenishmentsRunningLow = runningLowCount > 0;
        });
    }

    private async Task RefreshReplenishmentsDebounced()
    {
        // If the debouncer's Invoke yields null, a completed task is awaited instead.
        await (_refreshReplenishmentsDebounced.Invoke() ?? Task.CompletedTask);
    }

    /// <summary>
    /// Works in three steps. First it promotes queued packagings; then it rebuilds the flattened
    /// replenishment lines; finally it recomputes which products need replenishment for their
    /// current packaging. Without a loaded run Id, nothing happens.
    /// </summary>
    protected async Task RefreshReplenishments()
    {
        if (ProductionRunModel == null || !ProductionRunModel.Id.HasValue)
            return;

        bool hasChanges = false;

        foreach (var productionRunProduct in ProductionRunModel.ProductionRunProducts)
        {
            // Only products that have both an Id and a queued next packaging are candidates for
            // promotion.
            if (productionRunProduct.Id.HasValue && productionRunProduct.NextProductPackaging != null)
            {
                var productionRunProductId = productionRunProduct.Id.Value;

                if (await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel, productionRunProductId, includeNextPackaging: true))
                {
                    hasChanges = true;
                    _uiThreadHelper.RunOnUIThread(() =>
                    {
                        // The queued packaging becomes the current one and the queue is emptied,
                        // so the same product is not promoted twice.
                        productionRunProduct.ProductPackaging = productionRunProduct.NextProductPackaging;
                        productionRunProduct.NextProductPackaging = null;
                    });
                }
            }
        }

        // After any promotion, the lines and flags are not recalculated in this pass; the subclass
        // hook decides what follows.
        if (hasChanges)
        {
            await OnReplenishmentsPromotedPackagingAsync();
            return;
        }

        var replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(ProductionRunModel);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Replenishments.Clear();

            foreach (var replenishment in replenishments)
            {
                // A replenishment without lines still gets a placeholder line holding only its
                // Parent, so its group still appears in the grouped view and in the statistics.
                if (replenishment.Lines.Count == 0)
                {
                    ProductionReplenishmentLineModel productionReplenishmentLineModel = new()
                    {
                        Parent = replenishment
                    };

                    Replenishments.Add(productionReplenishmentLineModel);

                    continue;
                }

                foreach (var line in replenishment.Lines)
                {
                    Replenishments.Add(line);
                }
            }
            // Statistics are recomputed after the list is refilled, because they read the parents
            // of the lines now in Replenishments.
            RefreshReplenishmentStats();
        });

        // A new set is built and assigned, so the property setter sees a different reference and
        // updates each product's HasReplenishments.
        HashSet<Guid> newProductionRunProductsWithReplenishments = [];

        foreach (var productionRunProduct in ProductionRunModel.ProductionRunProducts)
        {
            if (productionRunProduct.Id.HasValue)
            {
                var productionRunProductId = productionRunProduct.Id.Value;

                // This check looks at the current packaging only, unlike the promotion check
                // above, which also takes the queued next packaging.
                if (await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel, productionRunProductId, includeNextPackaging: false))
                    newProductionRunProductsWithReplenishments.Add(productionRunProductId);
            }
        }

        _uiThreadHelper.RunOnUIThread(() =>
        {
            ProductionRunProductsWithReplenishments = newProductionRunProductsWithReplenishments;
        });
    }

    protected virtual async Task OnReplenishmentsPromotedPackagingAsync()
    {
    }

    #endregion

    #region Zone Consumables

    /// <summary>
    /// Builds one consumable row per consumable of each grader equipment. Each row is paired with
    /// the grader's virtual location for that equipment's track and with the latest positive stock
    /// level of the product there. Without a grader on the run, the list is left as it is.
    /// </summary>
    protected async Task RefreshConsumables()
    {
        if (ProductionRunModel?.EggGrader == null)
            return;

        var locations = await _locationService.GetVirtualForEggGraderAsync(ProductionRunModel.EggGrader.Id!.Value);

        var stockLevels = await _inventoryService.GetStockLevelsAsync(new()
        {
            LocationIds = locations.Select(x => x.Id!.Value).ToList(),
            IncludeVirtual = true
        });

        // Keeps only positive stock. For each product and track, it takes the most recently
        // entered level. For example, for one product on track 2, levels entered at 10:00 and
        // 11:00 keep only the 11:00 level.
        stockLevels = [.. stockLevels
            .Where(x => x.Available > 0)
            .OrderByDescending(x => x.LastEnteredAt)
            .GroupBy(x => x.Product.Id)
            .SelectMany(pg => pg
                .GroupBy(x => x.Location.EggGraderTrackNum)
                .Select(tg => tg.First()))];

        var consumables = new List<ConsumableModel>();

        // Recupera todos os consumiveis
        var eggGraderEquipmentsConsumables = ProductionRunModel?.EggGrader?.EggGraderEquipments
            .SelectMany(e => (e.EggGraderEquipmentConsumables ?? [])
            .Select(c => new
            {
                Equipment = e,
                Consumable = c
            })) ?? [];

        // Equipments with a null consumables list contribute nothing. First throws if no virtual
        // location has the equipment's track; a consumable without matching stock gets a null
        // StockLevel.
        foreach (var item in eggGraderEquipmentsConsumables)
        {
            // Recupera a localização
            var location = locations.First(l => l.EggGraderTrackNum == item.Equipment.EggGraderTrack);

            // Recupera o stock
            var stockLevel = stockLevels.FirstOrDefault(x => x.Product.Id == item.Consumable.Product!.Id && x.Location.Id == location.Id);

            ConsumableModel consumableModel = new()
            {
                EggGraderEquipment = item.Equipment.GetEntity(),
                Product = item.Consumable.Product,
                Zone = item.Equipment.EggGraderTrack,
                Location = location,
                StockLevel = stockLevel
            };

            consumables.Add(consumableModel);
        }

        // Rows are built off the UI thread and then swapped into the bound collection on the UI
        // thread in a single pass.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Consumables.Clear();

            foreach (var item in consumables)
            {
                Consumables.Add(item);
            }
        });
    }

    #endregion

    #region Disposal

    /// <summary>
    /// Detaches from the current model, unregisters the event store handlers and disposes the gate,
    /// then completes the base disposal.
    /// </summary>
    protected override async ValueTask DisposeAsyncCore()
    {
        DetachProductionRunModelHandlers(ProductionRunModel);

        _disposables.Dispose();
        _operationGate.Dispose();

        await base.DisposeAsyncCore();
    }

    #endregion
}
