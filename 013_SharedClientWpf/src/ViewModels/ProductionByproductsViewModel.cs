/*
 * Shows the supply batches of the egg grader's unfinished production run so their byproducts
 * (dirty and cracked eggs) can be edited and confirmed per production batch. InitializeAsync runs
 * LoadDataAsync, which first resolves the session terminal, its egg grader, series and building in
 * RefreshTerminal, and only then builds the list in RefreshItemsAsync, which returns early while
 * _eggGrader is unset. RefreshItemsAsync rebuilds Items on the UI thread, restores the selection
 * by Id and recomputes the counters through RefreshStats. Entity change events for production runs
 * and documents, and production date changes after initialization, start the same reload. Both
 * commands are enabled from the selected row's production batch state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using ILocationService = Shared.Interfaces.ILocationService;
using ISeriesService = Shared.Interfaces.ISeriesService;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class ProductionByproductsViewModel : ViewModelBase
    {
        private readonly IDocumentService _documentService;
        private readonly IEggGraderService _eggGraderService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly ILogger<ProductionByproductsViewModel> _logger;
        private readonly ILocationService _locationService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductionBatchService _productionBatchService;
        private readonly IProductionRunService _productionRunService;
        private readonly ISeriesService _seriesService;
        private readonly ISupplierService _supplierService;
        private readonly ITerminalService _terminalService;
        private readonly IToastManager _toastManager;
        private readonly SessionManager _sessionManager;
        private readonly IEntityEventStore _entityEventStore;

        /// <summary>
        /// Terminal context filled by RefreshTerminal; RefreshItemsAsync needs _eggGrader to be set
        /// before it does anything.
        /// </summary>
        private Terminal? _terminal;
        private Location? _terminalBuilding;
        private Series? _terminalSeries;
        private EggGrader? _eggGrader;
        private EggGraderModel? _eggGraderModel;
        /// <summary>
        /// Loaded once per LoadDataAsync call, before the terminal is resolved.
        /// </summary>
        private List<EggProductionSystem> _eggProductionSystems = [];

        [ObservableProperty]
        protected DateTime productionDate = DateTime.Today;

        /// <summary>
        /// Backing list for ItemsView; it is cleared and refilled in place, never reassigned, so
        /// the view built over it in the constructor stays attached.
        /// </summary>
        [ObservableProperty]
        public ObservableCollection<ProductionRunSupplyBatchModel> items = [];

        [ObservableProperty]
        private ICollectionView itemsView;

        /// <summary>
        /// A change of selection re-evaluates CanExecute for both commands, since each one depends
        /// on the selected row's production batch.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmProductionBatchCommand))]
        [NotifyCanExecuteChangedFor(nameof(EditByproductsCommand))]
        public ProductionRunSupplyBatchModel? selectedItem;

        [ObservableProperty]
        private int replenishedCount;

        [ObservableProperty]
        private int unnecessaryCount;

        /// <summary>
        /// Counted per distinct production batch in RefreshStats, not per row.
        /// </summary>
        [ObservableProperty]
        private int awaitingConfirmationCount;

        public ProductionByproductsViewModel(
            IDocumentService documentService,
            IEggGraderService eggGraderService,
            IEggProductionSystemService eggProductionSystemService,
            ILogger<ProductionByproductsViewModel> logger,
            ILocationService locationService,
            IMessageDialogService messageDialogService,
            IProductService productService,
            IProductionBatchService productionBatchService,
            IProductionRunService productionRunService,
            ISeriesService seriesService,
            ISupplierService supplierService,
            ITerminalService terminalService,
            IToastManager toastManager,
            IEntityEventStore entityEventStore,
            SessionManager sessionManager
        )
        {
            _documentService = documentService;
            _eggGraderService = eggGraderService;
            _eggProductionSystemService = eggProductionSystemService;
            _logger = logger;
            _locationService = locationService;
            _messageDialogService = messageDialogService;
            _productService = productService;
            _productionBatchService = productionBatchService;
            _productionRunService = productionRunService;
            _seriesService = seriesService;
            _supplierService = supplierService;
            _terminalService = terminalService;
            _toastManager = toastManager;
            _entityEventStore = entityEventStore;
            _sessionManager = sessionManager;

            // Any change event for a production run or a document reloads the list; the handlers
            // start RefreshItemsAsync without awaiting it.
            _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt => { RefreshItemsAsync(); });
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => { RefreshItemsAsync(); });

            // The default view is tied to this Items instance, which is why Items is only mutated
            // and never replaced.
            ItemsView = CollectionViewSource.GetDefaultView(Items);
            ItemsView.GroupDescriptions.Clear();
            // Rows are grouped by their ProductionBatch object, so supply batches of the same
            // batch appear under one group header.
            ItemsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRunSupplyBatchModel.ProductionBatch)));
            ItemsView.SortDescriptions.Clear();
            // The property path "ProductionBatch.StartDateTime" sorts the groups with the most
            // recently started batch first.
            ItemsView.SortDescriptions.Add(new SortDescription(
                $"ProductionBatch.{nameof(ProductionRunSupplyBatchModel.ProductionBatch.StartDateTime)}",
                ListSortDirection.Descending
            ));

            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Any failure while loading, such as a session without a terminal, is logged and shown in
        /// an error dialog instead of being rethrown.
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
        /// The order is required: RefreshItemsAsync returns at once unless RefreshTerminal has
        /// already set _eggGrader.
        /// </summary>
        private async Task LoadDataAsync()
        {
            _eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            await RefreshTerminal();
            await RefreshData();
            await RefreshItemsAsync();
        }

        /// <summary>
        /// Throws when the session has no terminal, when the terminal is not found, or when it has
        /// no egg grader. The includes load the related series, locations and grader together with
        /// the terminal.
        /// </summary>
        protected async Task RefreshTerminal()
        {
            if (!_sessionManager.TerminalId.HasValue)
                throw new InvalidOperationException("Sessão sem terminal");

            var includes = new[] { nameof(Terminal.Series), nameof(Terminal.Location), nameof(Terminal.ComponentLocation), nameof(Terminal.FinishedProductLocation), nameof(Terminal.EggGrader), $"{nameof(Terminal.EggGrader)}.{nameof(EggGrader.PackingCenterLocation)}" };
            _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes);

            if (_terminal == null)
                throw new Exception("Terminal não encontrado");

            _eggGrader = _terminal.EggGrader ?? throw new Exception("Terminal sem classificadora definida");
            _eggGraderModel = new EggGraderModel(_eggGrader);

            // Expects the terminal to have both a series and a location; the .Value access throws
            // when either id is null.
            _terminalSeries = await _seriesService.FindByIdAsync(_terminal!.SeriesId!.Value);
            _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);

            // Moves up exactly one level. For example, if the terminal's location has a parent,
            // that parent becomes _terminalBuilding; a location without a parent is used as the
            // building itself.
            if (_terminalBuilding.ParentId.HasValue)
                _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
        }

        protected async Task RefreshData()
        {
            await Task.WhenAll();
        }

        /// <summary>
        /// Leaves Items unchanged when there is no grader or no unfinished run for it.
        /// </summary>
        protected async Task RefreshItemsAsync()
        {
            if (_eggGrader == null)
                return;

            var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value, ProductionRunUtil.Includes);
            if (productionRun == null)
                return;

            var activeRun = new ProductionRunModel(productionRun);

            // Flattens the supply batches of the run's active production batches and skips batches
            // with a null or empty list. This is a deferred LINQ query, so it is enumerated both
            // here and again inside the UI-thread loop.
            var productionRunSupplyBatches = activeRun.ActiveProductionBatches
                .Where(pb => pb.ProductionRunSupplyBatches != null && pb.ProductionRunSupplyBatches.Any())
                .SelectMany(pb => pb.ProductionRunSupplyBatches!);

            // The production batch's system is preferred over the supply's. Systems are
            // deduplicated by Id, so each one is queried only once.
            var eggProductionSystems = productionRunSupplyBatches
                .Select(x => x.ProductionBatch?.EggProductionSystem ?? x.ProductionRunSupply?.EggProductionSystem)
                .Where(x => x != null)
                .Select(x => x!)
                .DistinctBy(x => x.Id);

            // Maps each system Id to at most two defect products, dirty first and then cracked; a
            // defect with no product is simply left out of the list.
            var defectProductsByEggProductionSystem = new Dictionary<Guid, List<Product>>();

            foreach (var eggProductionSystem in eggProductionSystems)
            {
                // One service call per distinct system, all finished before the switch to the UI
                // thread.
                var defectProducts = await _productService.GetRawEggProductsWithDefectAsync(eggProductionSystem.Id!.Value, ProductUtil.MinimalIncludes);
                var dirtyProduct = defectProducts.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "dirty");
                var crackedProduct = defectProducts.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "cracked");
                var defectPair = new List<Product>();
                if (dirtyProduct != null) defectPair.Add(dirtyProduct);
                if (crackedProduct != null) defectPair.Add(crackedProduct);
                defectProductsByEggProductionSystem[eggProductionSystem.Id!.Value] = defectPair;
            }

            // Items is bound through ItemsView, so the rebuild, the selection restore and the view
            // refresh all happen inside RunOnUIThread.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The selection is remembered by Id before Clear and matched again by Id, not by
                // reference, after the rows are added back.
                var selectedItemId = SelectedItem?.Id;
                Items.Clear();

                foreach (var productionRunSupplyBatch in productionRunSupplyBatches)
                {
                    var eggProductionSystem = productionRunSupplyBatch.ProductionBatch?.EggProductionSystem
                        ?? productionRunSupplyBatch.ProductionRunSupply?.EggProductionSystem;
                    if (eggProductionSystem?.Id is Guid id && defectProductsByEggProductionSystem.TryGetValue(id, out var defectPair))
                    {
                        var dirtyProduct = defectPair.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "dirty");
                        var crackedProduct = defectPair.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "cracked");
                        // The row's UOM is overwritten only when the system has a matching defect
                        // product with a UOM; otherwise the row keeps its existing value.
                        if (dirtyProduct?.UOM != null)
                            productionRunSupplyBatch.DirtyUOM = dirtyProduct.UOM;
                        if (crackedProduct?.UOM != null)
                            productionRunSupplyBatch.CrackedUOM = crackedProduct.UOM;
                    }
                    Items.Add(productionRunSupplyBatch);
                }
                // If the previously selected row is no longer in the list, the selection becomes
                // null and both commands are disabled.
                SelectedItem = selectedItemId == null
                    ? null
                    : Items.FirstOrDefault(po => po.Id == selectedItemId);
                // Forces the view to regroup and resort the newly added rows.
                ItemsView.Refresh();
                RefreshStats();
            });
        }

        protected void RefreshStats()
        {
            int replenishedCount = 0;
            int unnecessaryCount = 0;
            int awaitingConfirmationCount = 0;

            // Distinct uses the batch type's default equality. For example, three rows spread over
            // two batches, one of which awaits byproduct confirmation, give
            // AwaitingConfirmationCount = 1.
            var productionBatches = Items.Select(r => r.ProductionBatch).Distinct();
            foreach (var productionBatch in productionBatches)
            {
                if (productionBatch.IsAwaitingByproductConfirmation)
                    awaitingConfirmationCount++;
            }

            // The counters are bound properties, so they are assigned on the UI thread.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                ReplenishedCount = replenishedCount;
                UnnecessaryCount = unnecessaryCount;
                AwaitingConfirmationCount = awaitingConfirmationCount;
            });
        }

        /// <summary>
        /// Opens a modal dialog on the selected row and reloads the list only when the dialog
        /// returns true; cancelling or closing it leaves Items as it is.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanEditByproducts))]
        protected async Task EditByproducts()
        {
            if (SelectedItem == null)
                return;

            var viewModel = new ProductionSupplyBatchConfirmationViewModel(SelectedItem);
            var dialog = new ProductionSupplyBatchConfirmationDialog(viewModel);
            var result = dialog.ShowDialog();
            if (result == true)
            {
                await RefreshItemsAsync();
            }
        }

        /// <summary>
        /// Enabled only when the selected row has a production batch whose byproducts are not yet
        /// confirmed.
        /// </summary>
        private bool CanEditByproducts()
        {
            if (SelectedItem?.ProductionBatch is null)
                return false;

            if (SelectedItem.ProductionBatch.ByproductsConfirmed)
                return false;

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanConfirmProductionBatch))]
        private async Task ConfirmProductionBatch()
        {
            // These guards repeat the CanExecute conditions, because the selection can change
            // between enabling the command and running it.
            if (SelectedItem?.ProductionBatch is null)
                return;

            if (SelectedItem.ProductionBatch.ByproductsConfirmed)
                return;

            if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation)
                return;

            // Confirmation is blocked with an error message while any supply batch of this
            // production batch is unconfirmed.
            if (SelectedItem.ProductionBatch.ProductionRunSupplyBatches.Any(prsb => !prsb.IsConfirmed))
            {
                _messageDialogService.ShowError("Não é possível confirmar os subprodutos enquanto houver lotes de fornecimento não confirmados.");
                return;
            }

            // Both the run Id and the batch Id must be set; .Value throws otherwise.
            await _productionRunService.ConfirmBatchByproductsAsync(SelectedItem.ProductionBatch.ProductionRunId!.Value, SelectedItem.ProductionBatch.Id!.Value);
        }

        /// <summary>
        /// For example, a batch that is awaiting confirmation, has byproducts not yet confirmed and
        /// has all supply batches confirmed enables the command; failing any one of these
        /// conditions disables it.
        /// </summary>
        private bool CanConfirmProductionBatch()
        {
            if (SelectedItem?.ProductionBatch is null)
                return false;

            if (SelectedItem.ProductionBatch.ByproductsConfirmed)
                return false;

            if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation)
                return false;

            if (!SelectedItem.ProductionBatch.AreAllSupplyBatchesConfirmed)
                return false;

            return true;
        }

        /// <summary>
        /// When production date changes, refresh the data
        /// </summary>
        partial void OnProductionDateChanged(DateTime oldValue, DateTime newValue)
        {
            // Changes that arrive before initialization are ignored, so no reload runs before the
            // terminal context exists.
            if (!IsInitialized)
                return;

            // Starts the reload without awaiting it.
            RefreshItemsAsync();
        }
    }
}
