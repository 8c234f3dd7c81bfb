/*
 * Drives the terminal screen for one egg grader's production run. Initialization loads the
 * session's terminal, then either resumes the grader's unfinished run or creates a new draft run.
 * A run dated before today is finalized and replaced when the screen is editable. Relay commands
 * for products, supplies, replenishments and consumables check the current selection and state,
 * then call a service inside ExecuteExclusiveAsync and usually reload the run with
 * RefreshProductionRunAsync. Property and collection change overrides re-raise CanExecuteChanged
 * so the buttons follow the selection. Scanned barcode text is routed by the selected tab, and
 * per-lane text files are written into the terminal's Freedot folder.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Data.Entities.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Microsoft.Extensions.Logging;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using CloneExtensions;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionRunViewModel : ProductionRunViewModelBase, ITextInputHandler
{
    /// <summary>
    /// Looks up handling units by label code. Both barcode paths use it: replenishment scans and
    /// consumable scans.
    /// </summary>
    protected readonly IHandlingUnitService _handlingUnitService;
    /// <summary>
    /// Used only by RefreshTerminal to load the terminal together with its related entities.
    /// </summary>
    protected readonly ITerminalService _terminalService;
    /// <summary>
    /// Provides the TerminalId that RefreshTerminal requires; when it is null, RefreshTerminal
    /// throws before any loading happens.
    /// </summary>
    protected readonly SessionManager _sessionManager;

    /// <summary>
    /// Set by RefreshTerminal and null before it runs. Read for the egg grader, the origin and
    /// destination locations, the batch confirmation policy and the Freedot settings. Several paths
    /// throw or return early when it is null.
    /// </summary>
    private Terminal? _terminal;

    /// <summary>
    /// The CommunityToolkit source generator turns this field into a public EggProductionSystems
    /// property that raises change notification.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<EggProductionSystem> eggProductionSystems = new ObservableCollection<EggProductionSystem>();

    /// <summary>
    /// Most services go straight to the base class; only the handling-unit service, the terminal
    /// service and the session manager are kept here.
    /// </summary>
    public ProductionRunViewModel(
        IEggGraderService eggGraderService, 
        IEggProductionSystemService eggProductionSystemService,
        IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        ILogger<ProductionRunViewModel> logger,
        ILocationService locationService,
        IMessageDialogService messageDialogService, 
        ProductionReplenishmentService productionReplenishmentService,
        IProductionRunService productionRunService,
        IProductionRunStatusService productionRunStatusService,
        IProductionRunSupplyStatusService productionRunSupplyStatusService,
        IProductionStateService productionStateService,
        ITerminalService terminalService,
        IToastManager toastManager,
        IEntityEventStore entityEventStore,
        SessionManager sessionManager,
        IUIThreadHelper uiThreadHelper
    )
    : base(eggGraderService, eggProductionSystemService, inventoryService, logger,
          locationService, messageDialogService, productionReplenishmentService,
          productionRunService, productionRunStatusService, productionRunSupplyStatusService, productionStateService, toastManager,
          entityEventStore)
    {
        _handlingUnitService = handlingUnitService;
        _terminalService = terminalService;
        _sessionManager = sessionManager;
    }

    /// <summary>
    /// The base handler runs first. Each case then re-raises CanExecuteChanged for the commands
    /// whose CanExecute reads the property that changed, so enabled state is re-evaluated against
    /// the new selection rather than the previous one.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        switch (e.PropertyName)
        {
            case nameof(SelectedReplenishment):
                AddReplenishmentCommand.NotifyCanExecuteChanged();
                ReturnReplenishmentCommand.NotifyCanExecuteChanged();
                break;
            case nameof(SelectedConsumable):
                LoadConsumableCommand.NotifyCanExecuteChanged();
                SwapConsumableCommand.NotifyCanExecuteChanged();
                break;
            case nameof(SelectedProductionRunProduct):
                RemoveOrFinishProductCommand.NotifyCanExecuteChanged();
                StartProductionCommand.NotifyCanExecuteChanged();
                PauseProductionCommand.NotifyCanExecuteChanged();
                break;
            case nameof(SelectedProductionRunSupply):
                RemoveSupplyCommand.NotifyCanExecuteChanged();
                MoveSupplyUpCommand.NotifyCanExecuteChanged();
                MoveSupplyDownCommand.NotifyCanExecuteChanged();
                ActivateSupplyCommand.NotifyCanExecuteChanged();
                break;
        }
    }

    /// <summary>
    /// CanStartAllProductions depends on the count and state of ActiveProductionRunProducts, so any
    /// add or remove in the product collection must re-query it.
    /// </summary>
    protected override void OnProductionRunProductsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        base.OnProductionRunProductsCollectionChanged(sender, e);
        StartAllProductionsCommand.NotifyCanExecuteChanged();
    }

    protected override void OnProductionRunModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        base.OnProductionRunModelPropertyChanged(sender, e);
    }

    protected override void ProductionRunModel_ProductionBatchPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        base.ProductionRunModel_ProductionBatchPropertyChanged(sender, e);
    }

    /// <summary>
    /// Only the selected product drives the three per-product commands. A change on any other
    /// product is ignored here after the base handler has run.
    /// </summary>
    protected override void OnProductionRunProductPropertyChanged(ProductionRunProductModel productionRunProductModel, PropertyChangedEventArgs e)
    {
        base.OnProductionRunProductPropertyChanged(productionRunProductModel, e);
        if (productionRunProductModel != SelectedProductionRunProduct)
            return;
        StartProductionCommand.NotifyCanExecuteChanged();
        PauseProductionCommand.NotifyCanExecuteChanged();
        RemoveOrFinishProductCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Same pattern for supplies: the four supply commands read only SelectedProductionRunSupply,
    /// so changes on other supplies need no re-query.
    /// </summary>
    protected override void OnProductionRunSupplyPropertyChanged(ProductionRunSupplyModel productionRunSupplyModel, PropertyChangedEventArgs e)
    {
        base.OnProductionRunSupplyPropertyChanged(productionRunSupplyModel, e);
        if (productionRunSupplyModel != SelectedProductionRunSupply)
            return;
        RemoveSupplyCommand.NotifyCanExecuteChanged();
        MoveSupplyUpCommand.NotifyCanExecuteChanged();
        MoveSupplyDownCommand.NotifyCanExecuteChanged();
        ActivateSupplyCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// After the base class promotes replenishment packaging, the whole run is persisted through
    /// SaveAsync with refresh left at its default of false.
    /// </summary>
    protected override async Task OnReplenishmentsPromotedPackagingAsync()
    {
        await SaveAsync();
    }

    /// <summary>
    /// Receives scanned text. Tab index 2 routes it to replenishment handling and tab index 3 to
    /// consumable handling; on any other tab the text is dropped.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        switch (SelectedTabIndex)
        {
            case 2:
                await ProcessBarcodeReplenishments(text);
                break;
            case 3:
                await ProcessBarcodeConsumables(text);
                break;
        }
    }

    /// <summary>
    /// Writes one text file per lane of every active product into the terminal's Freedot folder. It
    /// runs only when the terminal has IsJalmeRelPackagingPrintActive set, the folder exists, and
    /// the run's grader has a packing center. Every failed guard returns silently without writing
    /// anything.
    /// </summary>
    private void RefreshFreedot()
    {
        if (_terminal == null)
            return;
        if (!_terminal.IsJalmeRelPackagingPrintActive)
            return;
        if (string.IsNullOrWhiteSpace(_terminal.FreedotFolder))
            return;

        var dirInfo = new DirectoryInfo(_terminal.FreedotFolder);
        if (!dirInfo.Exists)
            return;

        if (this.ProductionRunModel == null)
            return;

        var eggGrader = this.ProductionRunModel.EggGrader;
        if (eggGrader == null)
            return;

        var packingCenter = eggGrader.PackingCenterLocation;
        if (packingCenter == null)
            return;

        // ToList takes a snapshot, so the loop is not affected if the underlying collection
        // changes while files are being written.
        foreach (var productionRunProductModel in this.ProductionRunModel.ActiveProductionRunProducts.ToList())
        {
            foreach (var lane in productionRunProductModel.Lanes)
            {
                // The batch, product and BOM checks depend only on the product, not on the lane. A
                // product missing any of them skips all of its lanes.
                var productionBatchModel = productionRunProductModel.CurrentProductionBatch;
                if (productionBatchModel == null)
                    continue;

                var product = productionRunProductModel.Product;
                if (product == null)
                    continue;

                var bom = productionRunProductModel.BOM;
                if (bom == null)
                    continue;

                if (string.IsNullOrWhiteSpace(bom.JalmeRelPackagingTemplateCode))
                    continue;

                // The lane is zero-padded to two digits, so lane 3 gives LINHA03.txt and lane 12
                // gives LINHA12.txt. Two products sharing a lane write the same file, and the
                // later product in the loop wins.
                var fileName = Path.Combine(dirInfo.FullName, $"LINHA{lane:D2}.txt");

                var tradeLotCode = productionBatchModel.TradeLotCode;
                // BestBeforeDate is unwrapped with Value. A current batch without a best-before
                // date throws InvalidOperationException here, and that exception propagates out of
                // InitializeCoreAsync.
                var bestBeforeDate = productionBatchModel.BestBeforeDate!.Value;
                // A BOM flag decides which of the packing center's two codes goes into the file.
                var packingCenterCode = bom.JalmeRelUseAltPackingCenterCode ? packingCenter.PackingCentreAltCode : packingCenter.PackingCentreCode;
                var eggSizeCode = ProductUtil.GetEggSizeCode(product);
                var packagingTemplateCode = bom.JalmeRelPackagingTemplateCode;

                // Five semicolon-separated fields. The best-before date is written as day and
                // month only, two digits each, joined by a hyphen.
                var txt = $"{tradeLotCode};{bestBeforeDate:dd-MM};{packingCenterCode};{eggSizeCode};{packagingTemplateCode}";

                // WriteAllText creates the file or replaces its whole content, so each call leaves
                // only the latest line.
                File.WriteAllText(fileName, txt);
            }
        }
    }

    /// <summary>
    /// The order matters. The terminal must be loaded first, because the grader id selects which
    /// unfinished run to look for. Only then are replenishments, consumables and the Freedot files
    /// refreshed, all against whichever run ended up loaded. When no unfinished run exists and the
    /// screen is not editable, no run is loaded at all.
    /// </summary>
    protected override async Task InitializeCoreAsync()
    {
        await RefreshTerminal();
        var eggGraderId = _terminal?.EggGrader?.Id;
        // RefreshTerminal already throws when EggGrader is null, so this check is what catches a
        // grader whose Id is null.
        if (eggGraderId == null)
            throw new Exception("Classificadora não definida no terminal");
        var unfinishedProductionRun = await this._productionRunService.FindUnfinishedByEggGraderIdAsync(_terminal!.EggGrader!.Id!.Value);
        if (unfinishedProductionRun == null)
        {
            if (this.IsEditable)
                await PrepareNewProductionRunAsync();
        }
        else
        {
            await LoadProductionRunAsync(unfinishedProductionRun.Id!.Value);
            if (this.IsEditable)
            {
                // Only the date parts are compared. A run dated any earlier day is finalized and
                // replaced, even if it is still running; a run from today is kept.
                if (unfinishedProductionRun.Date.Date < DateTime.Today)
                    await FinishingAndStartNewAsync();
            }
        }
        await RefreshReplenishments();
        await RefreshConsumables();
        RefreshFreedot();
    }

    /// <summary>
    /// Finalizes the loaded run, passing false as the service's second argument, then creates
    /// today's draft in the same exclusive block. Errors are logged and shown but not rethrown, so
    /// InitializeCoreAsync goes on to refresh replenishments for whichever run is loaded at that
    /// point.
    /// </summary>
    private async Task FinishingAndStartNewAsync()
    {
        if (this.ProductionRunModel == null)
            return;
        try
        {
            using var _ = SuppressExternalRefresh();
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.FinalizeProductionRunAsync(this.ProductionRunModel.Id!.Value, false);
                await PrepareNewProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao finalizar produção do dia anterior");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Reloads _terminal with the listed relations. It throws when the session has no terminal,
    /// when the terminal is not found, or when it has no egg grader. Callers can therefore rely on
    /// _terminal.EggGrader being set after it returns.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        if(_sessionManager.TerminalId == null)
        {
            throw new InvalidOperationException("Sessão sem terminal");
        }
        // Relation paths to include when loading. The last entry is a nested path built as
        // "EggGrader.PackingCenterLocation"; PrepareNewProductionRunAsync and RefreshFreedot both
        // read that nested location.
        var relations = new[]
        {
            nameof(Terminal.Series),
            nameof(Terminal.Location),
            nameof(Terminal.ComponentLocation),
            nameof(Terminal.FinishedProductLocation),
            nameof(Terminal.EggGrader),
            nameof(Terminal.EggGrader) + "." + nameof(EggGrader.PackingCenterLocation),
        };
        _terminal = await this._terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, relations);
        if (_terminal == null)
        {
            throw new Exception("Terminal não encontrado");
        }
        if (_terminal.EggGrader == null)
        {
            throw new Exception("Terminal sem classificadora definida");
        }
    }

    private void ProductionRunViewModel_ProductionRunProductsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        StartAllProductionsCommand.NotifyCanExecuteChanged();
    }

    private void ProductionRunModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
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
        });
    }

    private void ProductionRunModel_ProductionRunProductPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            if (sender is not ProductionRunProductModel productionRunProduct)
                return;
            StartAllProductionsCommand.NotifyCanExecuteChanged();
            if (productionRunProduct != SelectedProductionRunProduct)
                return;
            StartProductionCommand.NotifyCanExecuteChanged();
            PauseProductionCommand.NotifyCanExecuteChanged();
            RemoveOrFinishProductCommand.NotifyCanExecuteChanged();
        });
    }

    private void ProductionRunModel_ProductionRunSupplyPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            if (sender is not ProductionRunSupplyModel productionRunSupply)
                return;
            if (productionRunSupply != SelectedProductionRunSupply)
                return;
            RemoveSupplyCommand.NotifyCanExecuteChanged();
            MoveSupplyUpCommand.NotifyCanExecuteChanged();
            MoveSupplyDownCommand.NotifyCanExecuteChanged();
            ActivateSupplyCommand.NotifyCanExecuteChanged();
        });
    }

    /// <summary>
    /// Builds a draft run for today on the terminal's grader. The origin is the terminal's
    /// component location and the destination its finished-product location. First throws if no
    /// loaded status has the code "draft".
    /// </summary>
    private async Task PrepareNewProductionRunAsync()
    {
        var eggGraderId = _terminal?.EggGrader?.Id;
        if (eggGraderId == null)
            throw new Exception("Classificadora não definida no terminal");
        var productionRun = new ProductionRun
        {
            Date = DateTime.Today,
            StartDateTime = DateTime.Now,
            EggGrader = _terminal?.EggGrader,
            PackingCenterLocation = _terminal?.EggGrader!.PackingCenterLocation,
            ProductionRunStatus = _productionRunStatuses.First(ps => ps.Code == "draft"),
            OriginLocation = _terminal!.ComponentLocation!,
            DestinationLocation = _terminal!.FinishedProductLocation!,
            ProductionBatches = new List<ProductionBatch>()
        };

        // The new run is saved first and then reloaded by its returned id, so the model is built
        // from the stored run rather than from the object created above.
        var id = await SaveEntityAsync(productionRun);
        await LoadProductionRunAsync(id);
    }

    #region TradeLotCode
    /// <summary>
    /// Called with a batch model whose TradeLotCode has already been edited. If the batch no longer
    /// allows a change, the exception goes to the catch and is shown as an error. Otherwise the
    /// service applies the code and the run is reloaded.
    /// </summary>
    [RelayCommand]
    public async Task HandleTradeLotCodeChanged(ProductionBatchModel productionBatchModel)
    {
        try
        {
            if (!productionBatchModel.CanChangeTradeLotCode)
                throw new Exception("Já foram etiquetadas ou confirmadas caixas");
            using var _ = SuppressExternalRefresh();
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.ChangeBatchTradeLotCodeAsync(this.ProductionRunModel!.Id!.Value, productionBatchModel.Id!.Value, productionBatchModel.TradeLotCode!);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao alterar codigo lote comercial");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }
    #endregion TradeLotCode

    #region Product

    /// <summary>
    /// Requires a grader and at least one configured supply with supply channels. It opens the
    /// detail dialog on a new draft product and sends the returned model to the service; only the
    /// model part of the dialog result is used here, not the start flag.
    /// </summary>
    [RelayCommand]
    public async Task AddProduct()
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (this.ProductionRunModel.EggGrader == null)
                return;

            var supplyChannels = this.ProductionRunModel.GetSupplyChannels();
            if (ProductionRunModel.ProductionRunSupplies.Count == 0 || supplyChannels.Count == 0)
            {
                this._messageDialogService.Show("Configurar Fornecimento primeiro", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            // The new product starts in the "draft" state. RemoveOrFinishProduct later uses that
            // state to decide between removing and finishing it.
            var productionProductEntity = new ProductionRunProduct
            {
                ProductionState = _productionStates.First(ps => ps.Code == "draft")
            };
            var result = await ShowProductionProductDetailDialog(new ProductionRunProductModel(productionProductEntity, ProductionRunModel));
            var newProductionRunProductModel = result.productionRunProductModel;
            if (newProductionRunProductModel == null)
                return;

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.AddProductAsync(this.ProductionRunModel.Id!.Value, newProductionRunProductModel.GetEntity());
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar produto");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Removal is allowed only for draft products; any other state raises an exception that is
    /// shown as an error.
    /// </summary>
    private async Task RemoveProductAsync(ProductionRunProductModel productionRunProduct)
    {
        try
        {
            if (productionRunProduct.ProductionState.Code != "draft")
                throw new Exception("Só é possivel remover produtos em rascunho");

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.RemoveProductAsync(this.ProductionRunModel!.Id!.Value, productionRunProduct.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover produto");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// This is the reverse rule from RemoveProductAsync: a draft product is rejected here, and
    /// every other state is passed to the service to finish.
    /// </summary>
    private async Task FinishProductAsync(ProductionRunProductModel productionRunProduct)
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (productionRunProduct.ProductionState.Code == "draft")
                throw new Exception("Produto em rascunho");

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.FinishProductAsync(this.ProductionRunModel!.Id!.Value, productionRunProduct.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover produto");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// One button with two effects chosen by state. A draft selection is removed and any other
    /// state is finished. Both paths are gated by CanFinish through CanRemoveOrFinishProduct.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveOrFinishProduct))]
    private async Task RemoveOrFinishProduct()
    {
        if (SelectedProductionRunProduct == null)
            return;
        if (SelectedProductionRunProduct.ProductionState.Code == "draft")
        {
            await RemoveProductAsync(SelectedProductionRunProduct);
        }
        else
        {
            await FinishProductAsync(SelectedProductionRunProduct);
        }
    }

    /// <summary>
    /// Enabled only when a product is selected and its CanFinish is true, and this applies to draft
    /// products too.
    /// </summary>
    private bool CanRemoveOrFinishProduct()
    {
        if (SelectedProductionRunProduct == null)
            return false;
        if (!SelectedProductionRunProduct.CanFinish)
            return false;
        return true;
    }

    /// <summary>
    /// Checks run in this order: a product is selected and CanStart, a supply serves it, that
    /// supply has an active batch, and the needed replenishments exist. The first failing check
    /// shows a message and returns without calling the service.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanStartProduction))]
    private async Task StartProduction()
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (SelectedProductionRunProduct == null)
                return;
            if (!SelectedProductionRunProduct.CanStart)
                return;
            var productionRunSupply = ProductionRunModel.GetSupplyForProduct(SelectedProductionRunProduct);
            if (productionRunSupply == null)
            {
                this._messageDialogService.Show("Fornecimento não encontrado", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            if (productionRunSupply.ActiveProductionBatch == null)
            {
                this._messageDialogService.Show("Nenhum lote de produção ativo", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            // The third argument passed to the replenishment check is false; its meaning lives in
            // ProductionReplenishmentService.
            var hasNecessaryReplenishments = await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel, SelectedProductionRunProduct.Id!.Value, false);
            if (!hasNecessaryReplenishments)
            {
                this._messageDialogService.Show("Fornecimento insuficiente para iniciar produção", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.StartProductAsync(this.ProductionRunModel!.Id!.Value, SelectedProductionRunProduct.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar produto");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Mirrors the selection and CanStart checks that StartProduction repeats before doing
    /// anything.
    /// </summary>
    private bool CanStartProduction()
    {
        if (SelectedProductionRunProduct == null)
            return false;
        if (!SelectedProductionRunProduct.CanStart)
            return false;
        return true;
    }

    /// <summary>
    /// Pauses the selected product through the service when its CanPause allows it, then reloads
    /// the run.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPauseProduction))]
    private async Task PauseProduction()
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (SelectedProductionRunProduct == null)
                return;
            if (!SelectedProductionRunProduct.CanPause)
                return;

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.PauseProductAsync(this.ProductionRunModel!.Id!.Value, SelectedProductionRunProduct.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao pausar produto");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Mirrors the checks that PauseProduction repeats in its body.
    /// </summary>
    private bool CanPauseProduction()
    {
        if (SelectedProductionRunProduct == null)
            return false;
        if (!SelectedProductionRunProduct.CanPause)
            return false;
        return true;
    }


    /// <summary>
    /// Queues ShowDialog on the application dispatcher at ContextIdle priority, then pushes a
    /// nested DispatcherFrame. The caller blocks until the dialog closes while the message loop
    /// keeps running. It must be called on the dispatcher thread, and Application.Current must
    /// exist.
    /// </summary>
    public static bool? ShowDialogDeferred(Window window)
    {
        bool? result = null;
        System.Runtime.ExceptionServices.ExceptionDispatchInfo? captured = null;
        var frame = new DispatcherFrame();

        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
        {
            try
            {
                result = window.ShowDialog();
            }
            catch (Exception ex)
            {
                captured = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex);
            }
            finally
            {
                // Clearing Continue in finally ends the nested frame even when ShowDialog throws,
                // so PushFrame always returns.
                frame.Continue = false;
            }
        }), System.Windows.Threading.DispatcherPriority.ContextIdle);

        System.Windows.Threading.Dispatcher.PushFrame(frame);
        // An exception captured inside the queued action is rethrown here on the caller, keeping
        // its original stack trace.
        captured?.Throw();
        return result;
    }

    /// <summary>
    /// Returns (null, false) when there is no grader, when no supplies or supply channels exist, or
    /// when the dialog is not confirmed with a result. Otherwise it returns the dialog's model and
    /// its start flag.
    /// </summary>
    private async Task<(ProductionRunProductModel? productionRunProductModel, bool start)> ShowProductionProductDetailDialog(ProductionRunProductModel productionRunProductModel)
    {
        if (this.ProductionRunModel.EggGrader == null)
            return (null, false);

        var relevantSupplyChannels = this.ProductionRunModel.GetSupplyChannels();
        if (ProductionRunModel.ProductionRunSupplies.Count == 0 || relevantSupplyChannels.Count == 0)
        {
            this._messageDialogService.Show("Configurar Fornecimento primeiro", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            return (null, false);
        }

        // Every active product's Product id is included, the edited product's own id among them.
        var relevantProductIds = this.ProductionRunModel.ActiveProductionRunProducts.Select(p => p.Product!.Id!.Value).Distinct().ToList();
        var relevantProductionProducts = this.ProductionRunModel.ActiveProductionRunProducts.ToList();
        // When editing an existing product, it is excluded so its own lanes stay free in the
        // dialog. For example, product A on lanes 1 and 2 and product B on lane 3 give B's editor
        // lanes 1 and 2 as in use. A new product, whose Id is null, sees all active lanes as in
        // use.
        if (productionRunProductModel.Id != null)
        {
            relevantProductionProducts = relevantProductionProducts
                .Where(prp => prp.Id != productionRunProductModel.Id)
                .ToList();
        }

        var lanesInUse = relevantProductionProducts
            .SelectMany(prp => prp.Lanes)
            .Distinct()
            .ToList();

        var window = new ProductionProductDetailDialog(
            this.ProductionRunModel.EggGrader!.GetEntity(),
            relevantSupplyChannels,
            lanesInUse,
            relevantProductIds,
            productionRunProductModel);
        var result = await window.ShowDialogSafeAsync();
        // Anything other than a true result, or a confirmed dialog with no Result, counts as
        // cancel.
        if (result != true || window.Result == null)
            return (null, false);

        return (window.Result, window.Start);
    }

    /// <summary>
    /// The dialog gets a model built on the GetClone result, not the selected product's own entity.
    /// Cancelling therefore leaves the selected product untouched, and confirming sends the
    /// dialog's result to UpdateProductAsync.
    /// </summary>
    [RelayCommand]
    private async Task EditProduction()
    {
        try
        {
            if (this.ProductionRunModel.EggGrader == null)
                return;

            if (SelectedProductionRunProduct == null)
                return;
            var productionRunProductEntity = SelectedProductionRunProduct.GetEntity();

            productionRunProductEntity = productionRunProductEntity.GetClone();

            var result = await ShowProductionProductDetailDialog(new ProductionRunProductModel(productionRunProductEntity, ProductionRunModel));
            var newProductionRunProductModel = result.productionRunProductModel;
            if (newProductionRunProductModel == null)
                return;

            // Here the refresh suppression is taken only after the dialog closes, just around the
            // update and the reload.
            using var _ = SuppressExternalRefresh();

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.UpdateProductAsync(this.ProductionRunModel.Id!.Value, newProductionRunProductModel.GetEntity());
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao atualizar produto");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// All or nothing. At least one active product must exist, and every one must have CanStart and
    /// HasReplenishments. For example, three products where one lacks replenishments means nothing
    /// starts and no message is shown.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanStartAllProductions))]
    private async Task StartAllProductions()
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (ProductionRunModel.ActiveProductionRunProducts.Count == 0)
                return;
            if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.CanStart))
                return;
            if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.HasReplenishments))
                return;

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.StartAllProductsAsync(this.ProductionRunModel!.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar todos os produtos");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Same three conditions as the command body, so the button is enabled exactly when
    /// StartAllProductions would proceed.
    /// </summary>
    private bool CanStartAllProductions()
    {
        if (ProductionRunModel.ActiveProductionRunProducts.Count == 0)
            return false;
        if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.CanStart))
            return false;
        if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.HasReplenishments))
            return false;
        return true;
    }

    #endregion Product

    #region Supply

    /// <summary>
    /// Offers a new waiting supply, laid today, in a dialog with a suggested egg production system.
    /// The chosen tracks are then mapped to lane groups. If a current batch grouping on those lane
    /// groups has a different producer, the supply is queued as next; a mismatch with an existing
    /// next system is refused. The supply gets the next sort order in its queue and is saved.
    /// </summary>
    [RelayCommand]
    public async Task AddSupply()
    {
        try
        {
            if (this.ProductionRunModel.EggGrader == null)
                return;
            // A grader without an accumulator gets only the Direct infeed type; the first
            // remaining type becomes the dialog's default.
            var infeedTypes = InfeedType.List();
            if(!this.ProductionRunModel.EggGrader.HasAccumulator)
            {
                infeedTypes = infeedTypes.Where(x => x.Code == InfeedTypeCode.Direct).ToList();
            }
            // Clears IsNext on every active supply through the UI thread helper before the dialog
            // opens.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                foreach (var supply in this.ProductionRunModel.ProductionRunSupplies.ToList())
                {
                    if (supply.ProductionRunSupplyStatus.Code == "active")
                    {
                        supply.IsNext = false;
                    }
                }
            });
            EggProductionSystem? defaultEggProductionSystem = null;
            // With one concurrent batch, the default system is taken from the next supplies,
            // falling back to the current ones. With several batches, it is taken from the
            // selected supply; with no selection it is used only when the run has exactly one
            // system.
            if (ProductionRunModel.MaxConcurrentBatches == 1)
            {
                defaultEggProductionSystem = ProductionRunModel.GetNextProductionRunSupplies().FirstOrDefault()?.EggProductionSystem;
                defaultEggProductionSystem ??= ProductionRunModel.GetCurrentProductionRunSupplies().FirstOrDefault()?.EggProductionSystem;
            }
            else if (SelectedProductionRunSupply == null)
            {
                var allEggProductionSystems = ProductionRunModel.GetAllEggProductionSystems();
                if (allEggProductionSystems.Count == 1)
                {
                    defaultEggProductionSystem = allEggProductionSystems.First();
                }
            }
            else
            {
                ProductionRunModel.GetActiveProductionBatchesForTracks(SelectedProductionRunSupply.Tracks);
                defaultEggProductionSystem = SelectedProductionRunSupply.EggProductionSystem;
            }
            var window = new ProductionSupplyDetailDialog(
                new ProductionRunSupplyModel(
                new ProductionRunSupply
                {
                    InfeedTypeCode = infeedTypes.FirstOrDefault()?.Code,
                    LayDate = DateTime.Today,
                    ProductionRunSupplyStatus = _productionRunSupplyStatuses.First(s => s.Code == "waiting")
                },
                this.ProductionRunModel),
                this.ProductionRunModel.EggGrader!.GetEntity(),
                defaultEggProductionSystem
            );
            var dialogResult = window.ShowDialog();
            if (dialogResult != true || window.Result == null)
                return;

            var newProductionRunSupplyModel = window.Result;
            // Tracks that map to no lane group throw, and the catch shows the error.
            var supplyGroups = ProductionRunModel.GetLaneGroupsForTracks(newProductionRunSupplyModel.Tracks);
            if (supplyGroups.Count == 0)
                throw new Exception("Erro interno - zonas inválidas");

            bool isNext = false;
            var activeProductionBatchGroupings = ProductionRunModel.GetCurrentBatchGroupingsForScope(supplyGroups);
            // Only a single current grouping is handled. More than one, here and for next systems
            // below, throws, and the catch shows the error.
            if (activeProductionBatchGroupings.Count > 0)
            {
                if (activeProductionBatchGroupings.Count > 1)
                    throw new Exception("no implemented yet");
                var productionBatchGrouping = activeProductionBatchGroupings.First();
                // Same producer as the running grouping means the supply joins the current queue,
                // and isNext stays false.
                if (newProductionRunSupplyModel.EggProducerSite.Code != productionBatchGrouping.EggProducerCode)
                {
                    var nextEggProductionSystems = ProductionRunModel.GetNextEggProductionSystemsForScope(supplyGroups);
                    if (nextEggProductionSystems.Count > 0)
                    {
                        if (nextEggProductionSystems.Count > 1)
                            throw new Exception("no implemented yet");
                        var nextEggProductionSystem = nextEggProductionSystems.First();
                        if (newProductionRunSupplyModel.EggProductionSystem!.Id != nextEggProductionSystem!.Id)
                        {
                            this._messageDialogService.Show("Não permitido", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                            return;
                        }
                    }
                    // A differing producer always makes the supply next. If no next system exists
                    // yet, this supply is what starts one.
                    isNext = true;
                }
            }
            newProductionRunSupplyModel.IsNext = isNext;
            // Sort order continues the queue the supply joins, in scope and with the same IsNext.
            // For example, existing orders 1, 2 and 3 give 4; an empty queue gives 0 + 1 = 1
            // through DefaultIfEmpty.
            var sortOrder = ProductionRunModel
                .SuppliesInScope(supplyGroups)
                .Where(prs => prs.IsNext == isNext)
                .Select(prs => prs.SortOrder)
                .DefaultIfEmpty(0)
                .Max();

            newProductionRunSupplyModel.SortOrder = sortOrder + 1;

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.AddSupplyAsync(this.ProductionRunModel.Id!.Value, newProductionRunSupplyModel.GetEntity());
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar fornecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Removes the selected supply through the service and reloads the run; only waiting supplies
    /// enable the button.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveSupply))]
    private async Task RemoveSupply()
    {
        if (SelectedProductionRunSupply == null)
            return;
        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.RemoveSupplyAsync(this.ProductionRunModel!.Id!.Value, SelectedProductionRunSupply.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover fornecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// The null-conditional means a supply with no status fails the "waiting" test and cannot be
    /// removed.
    /// </summary>
    private bool CanRemoveSupply()
    {
        if (SelectedProductionRunSupply == null)
            return false;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting")
            return false;
        return true;
    }

    /// <summary>
    /// Moves the selected waiting supply one place up in its queue; the service does the
    /// reordering.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanMoveSupplyUp))]
    private async Task MoveSupplyUp()
    {
        if (SelectedProductionRunSupply == null)
            return;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting")
            return;
        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.MoveSupplyUpAsync(this.ProductionRunModel!.Id!.Value, SelectedProductionRunSupply!.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao mover fornecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Peers are the supplies with the same IsNext and status "waiting". Moving up is enabled only
    /// if some peer has a lower SortOrder. With peers 2, 3 and 5, selecting 3 enables it and
    /// selecting 2 does not.
    /// </summary>
    private bool CanMoveSupplyUp()
    {
        if (SelectedProductionRunSupply == null)
            return false;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting")
            return false;
        var productionRunSupplies = this.ProductionRunModel.ProductionRunSupplies
            .Where(s => s.IsNext == SelectedProductionRunSupply.IsNext)
            .Where(s => s.ProductionRunSupplyStatus?.Code == "waiting");
        if (!productionRunSupplies.Any())
            return false;
        if (productionRunSupplies.Min(s => s.SortOrder) >= SelectedProductionRunSupply.SortOrder)
            return false;
        return true;
    }

    /// <summary>
    /// Moves the selected waiting supply one place down in its queue; the service does the
    /// reordering.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanMoveSupplyDown))]
    private async Task MoveSupplyDown()
    {
        if (SelectedProductionRunSupply == null)
            return;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting")
            return;
        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.MoveSupplyDownAsync(this.ProductionRunModel!.Id!.Value, SelectedProductionRunSupply!.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao mover fornecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Mirror of CanMoveSupplyUp using the highest SortOrder. With peers 2, 3 and 5, selecting 5
    /// disables the move and selecting 3 enables it.
    /// </summary>
    private bool CanMoveSupplyDown()
    {
        if (SelectedProductionRunSupply == null)
            return false;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting")
            return false;
        var productionRunSupplies = this.ProductionRunModel.ProductionRunSupplies
            .Where(s => s.IsNext == SelectedProductionRunSupply.IsNext)
            .Where(s => s.ProductionRunSupplyStatus?.Code == "waiting");
        if (!productionRunSupplies.Any())
            return false;
        if (productionRunSupplies.Max(s => s.SortOrder) <= SelectedProductionRunSupply.SortOrder)
            return false;
        return true;
    }

    /// <summary>
    /// Picks the supply to activate, then for Direct infeed blocks it when any required
    /// replenishment linked to it has no stock. If a current batch must be replaced, it waits for
    /// batch confirmation according to the terminal policy. It then activates the supply and
    /// reloads; cancelling the confirmation leaves everything as it was.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanActivateSupply))]
    private async Task ActivateSupply()
    {
        if (ProductionRunModel.MaxConcurrentBatches > 1 && SelectedProductionRunSupply == null)
            return;

        using var _ = SuppressExternalRefresh();

        try
        {
            await ExecuteExclusiveAsync(async ct =>
            {
                // scope stays null in the single-batch path and is read only in the multi-batch
                // path further down.
                IReadOnlyList<LaneGroup>? scope = null;
                ProductionRunSupplyModel? supplyToActivate = null;
                if (ProductionRunModel.MaxConcurrentBatches == 1)
                {
                    // With a single concurrent batch the selection is ignored, and the first
                    // waiting supply of the whole run is activated.
                    supplyToActivate = this.ProductionRunModel.GetFirstWaitingSupply();
                }
                else
                {
                    var selectedSupply = (SelectedProductionRunSupply ?? ProductionRunModel.GetFirstWaitingSupply());
                    if (selectedSupply == null)
                    {
                        this._messageDialogService.ShowError("Nenhum fornecimento disponível para ativar.");
                        return;
                    }
                    scope = ProductionRunModel.GetLaneGroupsForTracks(selectedSupply.Tracks);
                    if (scope.Count == 0)
                    {
                        throw new Exception("Erro interno - scope inválido.");
                    }
                    // A selected supply that is not waiting, an active one for example, is
                    // replaced by the first waiting supply in the same lane-group scope.
                    supplyToActivate = SelectedProductionRunSupply?.ProductionRunSupplyStatus?.Code == "waiting"
                        ? SelectedProductionRunSupply
                        : ProductionRunModel.GetFirstWaitingSupplyForScope(scope);
                }
                if (supplyToActivate == null)
                {
                    throw new Exception("Nenhum fornecimento disponível para ativar");
                }

                if (supplyToActivate.InfeedType.Code == InfeedTypeCode.Direct)
                {
                    // Distinct parents, because several replenishment lines can share one parent
                    // replenishment. A required parent with Stock of zero or less blocks a Direct
                    // supply.
                    var replenishmentModels = this.Replenishments
                        .Select(x => x.Parent)
                        .Distinct()
                        .Where(x => x.ProductionRunSupplyIds.Contains(supplyToActivate.Id!.Value))
                        .Where(x => x.IsRequired)
                        .Where(x => x.Stock <= 0);
                    if (replenishmentModels.Any())
                    {
                        throw new Exception("Fornecimento insuficiente para iniciar fornecimento");
                    }
                }

                ProductionBatchModel? activeProductionBatch = null;
                if (ProductionRunModel.MaxConcurrentBatches == 1)
                {
                    activeProductionBatch = this.ProductionRunModel!.ActiveProductionBatches.FirstOrDefault();
                }
                else
                {
                    activeProductionBatch = ProductionRunModel.GetCurrentBatchForScope(scope!);
                }
                if (activeProductionBatch != null)
                {
                    // A missing policy throws only when a current batch exists. The catch then
                    // shows it, and nothing is activated.
                    var policy = _terminal?.BatchConfirmationPolicy ?? throw new Exception("Política de confirmação de lote não configurada para este terminal");
                    // Confirmation is requested only when the policy is not None and the current
                    // batch reports that this supply needs a new batch; otherwise activation goes
                    // straight ahead.
                    if (policy != BatchConfirmationPolicy.None && activeProductionBatch.MustStartNewBatchFor(supplyToActivate))
                    {
                        if (!await WaitForBatchConfirmationAsync(activeProductionBatch, policy == BatchConfirmationPolicy.Terminal))
                        {
                            return;
                        }
                    }
                }

                // Activation and reload run only after any confirmation wait has finished.
                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.ActivateSupplyAsync(this.ProductionRunModel!.Id!.Value, supplyToActivate.Id!.Value);
                    await RefreshProductionRunAsync();
                });
            }, CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao ativar fornecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Uses the same selection rules as ActivateSupply. Several batches need a selected supply
    /// whose tracks map to lane groups containing a waiting supply; one batch needs any waiting
    /// supply.
    /// </summary>
    private bool CanActivateSupply()
    {
        if (ProductionRunModel.MaxConcurrentBatches > 1)
        {
            if (SelectedProductionRunSupply == null)
                return false;
            var scope = ProductionRunModel.GetLaneGroupsForTracks(SelectedProductionRunSupply.Tracks);
            if (scope.Count == 0)
                return false;

            if (ProductionRunModel.GetFirstWaitingSupplyForScope(scope) == null)
                return false;
        }
        else
        {
            if (ProductionRunModel.GetFirstWaitingSupply() == null)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Marks the batch as awaiting confirmation in the service before showing the dialog. Only an
    /// explicit false result clears that mark and returns false. A true or null result returns true
    /// and leaves the mark set. canConfirmLocally is true only under the Terminal policy.
    /// </summary>
    private async Task<bool> WaitForBatchConfirmationAsync(ProductionBatchModel productionBatch, bool canConfirmLocally)
    {
        await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value, productionBatch.Id!.Value, true);
        var dialogResult = new ProductionBatchWaitingForConfirmationDialog(ProductionRunModel.Id.Value, productionBatch.Id.Value, canConfirmLocally).ShowDialog();
        if (dialogResult != null && dialogResult == false)
        {
            // user cancelled.
            await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id.Value, productionBatch.Id.Value, false);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Confirmation is needed only when the policy is not None and the batch has output on any
    /// supply batch or product batch. A batch with no output finishes directly, and a cancelled
    /// confirmation leaves the batch unfinished.
    /// </summary>
    [RelayCommand]
    private async Task FinishBatch(ProductionBatchModel productionBatch)
    {
        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                var policy = _terminal?.BatchConfirmationPolicy ?? throw new Exception("Política de confirmação de lote não configurada para este terminal");
                if (policy != BatchConfirmationPolicy.None)
                {
                    if (productionBatch.HasAnyProductionRunSupplyBatchWithOutput || productionBatch.HasAnyProductionRunProductBatchWithOutput)
                    {
                        if (!await WaitForBatchConfirmationAsync(productionBatch, policy == BatchConfirmationPolicy.Terminal))
                        {
                            return;
                        }
                    }
                }
                await _productionRunService.FinishBatchAsync(this.ProductionRunModel!.Id!.Value, productionBatch.Id!.Value);
                await RefreshProductionRunAsync();
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover fornecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }
    #endregion Supply

    #region Replenishments

    /// <summary>
    /// A scanned label that matches a loaded replenishment line's handling unit returns that line.
    /// Any other label is tried as a new load, so scanning the same label a second time returns
    /// what the first scan loaded.
    /// </summary>
    protected async Task ProcessBarcodeReplenishments(string barcodeText)
    {
        // Lines without a stock level, handling unit or identifier cannot match and are skipped.
        var existentReplenishmentLine = Replenishments
            .Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
            .FirstOrDefault(l => l.StockLevel!.HandlingUnit!.HandlingUnitIdentifier == barcodeText);
        if (existentReplenishmentLine != null)
        {
            await ReturnReplenishmentCore(existentReplenishmentLine);
            return;
        }

        await TryLoadLocalProduct(barcodeText);
    }

    /// <summary>
    /// Returns a loaded handling unit to the location it came from. For the first line in its
    /// replenishment's queue, it blocks when a linked supply is active or a linked product is in
    /// progress, and asks for the quantity. Any other line returns its full quantity without a
    /// dialog.
    /// </summary>
    protected async Task ReturnReplenishmentCore(ProductionReplenishmentLineModel productionReplenishmentLine)
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (productionReplenishmentLine.StockLevel == null)
            {
                this._messageDialogService.Show("Erro interno - stock level não encontrado", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            var stockLevel = productionReplenishmentLine.StockLevel;
            var productionReplenishment = productionReplenishmentLine.Parent;

            // if returning main row, ask for all confirmations
            if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
            {
                foreach (var productionRunSupplyId in productionReplenishment.ProductionRunSupplyIds)
                {
                    var productionRunSupply = this.ProductionRunModel.ProductionRunSupplies.FirstOrDefault(prp => prp.Id == productionRunSupplyId);
                    if (productionRunSupply != null)
                    {
                        if(productionRunSupply.ProductionRunSupplyStatus?.Code == "active")
                        {
                            this._messageDialogService.Show("Não é possível devolver este abastecimento: O fornecimento " + productionRunSupply.EggOrigin?.SupplierName + " está produção", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                            return;
                        }
                    }
                }
                foreach (var productionRunProductId in productionReplenishment.ProductionRunProductIds)
                {
                    var productionRunProduct = this.ProductionRunModel.ProductionRunProducts.FirstOrDefault(prp => prp.Id == productionRunProductId);
                    if (productionRunProduct != null)
                    {
                        if (productionRunProduct.ProductionState?.Code == "inProgress")
                        {
                            this._messageDialogService.Show("Não é possível devolver este abastecimento: O produto " + productionRunProduct.Product?.Name + " está produção", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                            return;
                        }
                    }
                }
            }

            // The stock history of this handling unit, lot and product is used to find where the
            // unit came from.
            var stockMovements = await _inventoryService.GetStockHistoryAsync(new InventoryFilter
            {
                HandlingUnitId = stockLevel.HandlingUnit.Id,
                LotId = stockLevel.Lot?.Id,
                ProductIds = new List<Guid>(1) { stockLevel.Product.Id!.Value },
            });
            // At least two movements are needed, an arrival somewhere else and one here; a single
            // movement leaves no origin to return to.
            if (stockMovements.Count <= 1)
            {
                this._messageDialogService.Show("Erro interno - não é possível determinar o local de origem", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            // The last entry of the history must be at the stock level's current location, or the
            // return is refused.
            var lastMovement = stockMovements.Last();
            if (lastMovement.LocationId != stockLevel.Location.Id)
            {
                this._messageDialogService.Show("Erro interno - descrepancia de local de stock", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            // The destination is the latest inbound movement at another location. For example, In
            // at W, Out from W, then In at P gives W as the place to return to.
            var lastDiferentLocationMovement = stockMovements.LastOrDefault(m => m.LocationId != stockLevel.Location.Id && m.Direction == StockMovementDirection.In);
            if (lastDiferentLocationMovement == null)
            {
                this._messageDialogService.Show("Erro interno - não é possível determinar o local de origem", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }
            var destinationLocation = lastDiferentLocationMovement.Location;
            var quantity = stockLevel.Quantity;

            if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
            {
                var dialog = new ProductionReturnReplenishmentDialog(stockLevel, destinationLocation, stockLevel.Quantity);
                if (dialog.ShowDialog() == null || dialog.Result == null)
                    return;

                var insertedQuantity = dialog.Result.Value.Quantity;
                // A quantity outside the range 0 to the stock quantity ends the return silently;
                // zero is accepted and sent to the service.
                if (insertedQuantity < 0 || insertedQuantity > stockLevel.Quantity)
                    return;
                quantity = insertedQuantity;
            }
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.ReturnReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), quantity, destinationLocation.Id!.Value);
                await RefreshProductionRunAsync();
            });
            // The toast is reached only when the service call and the reload succeed; exceptions
            // jump to the catch instead.
            this._toastManager.Show("Movimento de saida realizado com sucesso.", "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao devolver abastecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }


    /// <summary>
    /// Loads a scanned handling unit as a replenishment and returns true on success. An unknown
    /// label returns false with no message. The unit must hold exactly one stock level with
    /// Available above zero, and that level's full Quantity is added.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText)
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
            if (handlingUnit == null)
                return false;
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                HandlingUnitId = handlingUnit.Id,
            },
            includeNegative: false);
            var stockLevelsToProcess = stockLevels.Where(sl => sl.Available > 0).ToList();
            if (stockLevelsToProcess.Count == 0)
            {
                this._toastManager.ShowError("Nenhum stock disponível neste volume " + handlingUnit.HandlingUnitIdentifier, "Erro", "WindowArea");
                return false;
            }
            // Several available stock levels in one unit are refused rather than guessed between.
            if (stockLevelsToProcess.Count > 1)
            {
                this._toastManager.ShowError("Mais de um stock disponível neste volume: " + handlingUnit.HandlingUnitIdentifier, "Erro", "WindowArea");
                return false;
            }
            var stockLevel = stockLevelsToProcess.First();
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
                await RefreshProductionRunAsync();
            });
            this._toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", "WindowArea");
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao dar entrada de abastecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
            return false;
        }
    }


    /// <summary>
    /// Shares CanAddReplenishment as its guard. A line without a stock level opens the add search,
    /// and a line with one starts a return.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task ReplenishmentsGridDoubleClick()
    {
        if (SelectedReplenishment == null)
            return;
        if (!SelectedReplenishment.Parent.IsRequired)
            return;
        if (SelectedReplenishment.StockLevel == null)
            await AddReplenishment();
        else
            await ReturnReplenishment();
    }

    /// <summary>
    /// Searches stock of the line's product that has a handling unit, sits in the origin location's
    /// building and is not in the origin location itself. For raw egg products the search is
    /// narrowed further to the linked supplies' producer and earliest lay date. The chosen stock
    /// level is added in full.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task AddReplenishment()
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            if (SelectedReplenishment == null)
                return;
            if (!SelectedReplenishment.Parent.IsRequired)
                return;

            var filter = new InventoryFilter
            {
                ProductIds = new List<Guid>(1) { SelectedReplenishment.Parent.Product!.Id!.Value },
                ExcludedLocationIds = new List<Guid>(1) { ProductionRunModel.OriginLocationId!.Value },
                BuildingId = ProductionRunModel.OriginLocation!.ParentId,
                HasHandlingUnit = true
            };

            if (SelectedReplenishment.Parent.Product.ProductType.Code == "rawegg")
            {
                // A raw egg line must link to supplies that exist in the run; either list being
                // empty is treated as an internal error.
                var relevantSupplyIds = SelectedReplenishment.Parent.ProductionRunSupplyIds;
                if (relevantSupplyIds.Count == 0)
                {
                    throw new Exception("Erro interno - relevantSupplyIds.Count == 0");
                }
                var relevantSupplies = ProductionRunModel.ProductionRunSupplies.Where(x => relevantSupplyIds.Contains(x.Id!.Value)).ToList();
                if (relevantSupplies.Count == 0)
                {
                    throw new Exception("Erro interno - relevantSupplies.Count == 0");
                }
                var eggProducerCodes = relevantSupplies
                    .Select(s => s.EggProducerSite.Code)
                    .Distinct()
                    .ToList();
                if(eggProducerCodes.Count == 0)
                {
                    throw new Exception("Erro interno - eggProducerCodes.Count == 0");
                }
                // The linked supplies must share a single producer code; zero or several codes
                // throw.
                if (eggProducerCodes.Count > 1)
                {
                    throw new Exception("Erro interno - eggProducerCodes.Count > 0");
                }
                var eggProducerCode = eggProducerCodes.First();
                // With supplies laid on different days, the earliest lay date becomes the filter's
                // minimum.
                var minLayingDate = relevantSupplies.Min(s => s.LayDate);
                // The with expression copies the filter, adding the producer and minimum lay date
                // and keeping the other criteria.
                filter = filter with { MinLayingDate = minLayingDate, EggProducerCode = eggProducerCode };
            }

            var dialog = new StockLevelSearchDialog(filter);
            var dialogResult = dialog.ShowDialog();
            if (dialogResult == null || dialog.Result == null)
                return;

            var stockLevel = dialog.Result;
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
                await RefreshProductionRunAsync();
            });
            this._toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao dar entrada de abastecimento");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    /// <summary>
    /// Adding is offered only for a selected line whose parent replenishment is required.
    /// </summary>
    private bool CanAddReplenishment()
    {
        if (SelectedReplenishment == null)
            return false;
        if (!SelectedReplenishment.Parent.IsRequired)
            return false;
        return true;
    }

    /// <summary>
    /// Returns the selected line's stock through ReturnReplenishmentCore; a line with no loaded
    /// stock does nothing.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnReplenishment))]
    private async Task ReturnReplenishment()
    {
        var productionReplenishmentLine = SelectedReplenishment;
        if (productionReplenishmentLine == null)
            return;
        if (productionReplenishmentLine.StockLevel == null)
            return;

        await ReturnReplenishmentCore(productionReplenishmentLine);
    }

    /// <summary>
    /// Returning needs a selected line that already holds a stock level.
    /// </summary>
    private bool CanReturnReplenishment()
    {
        if (SelectedReplenishment == null)
            return false;
        if (SelectedReplenishment.StockLevel == null)
            return false;
        return true;
    }

    /// <summary>
    /// One service call returns every replenishment of the run, followed by a reload; the button is
    /// always enabled.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnAllReplenishments))]
    private async Task ReturnAllReplenishments()
    {
        try
        {
            using var _ = SuppressExternalRefresh();
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.ReturnAllReplenishmentsAsync(ProductionRunModel.Id!.Value);
                await RefreshProductionRunAsync();
            });
            this._toastManager.Show("Operação realizada com sucesso.", "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao retornar todos os abastecimentos");
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
        }
    }

    private bool CanReturnAllReplenishments()
    {
        return true;
    }

    #endregion Replenishments

    #region Consumables


    /// <summary>
    /// Loads a scanned handling unit into the selected consumable's grader equipment. It requires a
    /// grader, a selection and an operational unit of measure on the consumable's product. The
    /// lookup is limited to that product, an unknown label returns silently, and exactly one
    /// available stock level must be found.
    /// </summary>
    protected async Task ProcessBarcodeConsumables(string barcodeText)
    {
        var eggGraderId = ProductionRunModel.EggGrader?.Id;
        if (eggGraderId == null)
            return;
        var consumable = this.SelectedConsumable;
        if (consumable == null)
            return;
        var operationalUOMId = consumable.Product.OperationalUOMId;
        if (operationalUOMId == null)
        {
            _messageDialogService.ShowError("Unidade operacional não definida");
            return;
        }

        var labelCode = barcodeText;
        var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(labelCode);
        if (handlingUnit == null)
            return;

        var inventoryFilter = new InventoryFilter
        {
            ProductIds = new List<Guid>(1) { consumable.Product.Id!.Value },
            HandlingUnitId = handlingUnit.Id
        };

        var stockLevels = (await _inventoryService.GetStockLevelsAsync(inventoryFilter, includeNegative: false)).Where(sl => sl.Available > 0).ToList();
        if (stockLevels.Count == 0)
        {
            _toastManager.ShowError("Nenhum stock disponível neste volume " + handlingUnit.HandlingUnitIdentifier, "Erro", "WindowArea");
            return;
        }
        if (stockLevels.Count > 1)
        {
            _toastManager.ShowError("Mais de um stock disponível neste volume: " + handlingUnit.HandlingUnitIdentifier, "Erro", "WindowArea");
            return;
        }
        var stockLevel = stockLevels.First();

        // The message is decided from IsLoaded before the load, so it tells whether this was a
        // swap or a first install.
        var message = consumable.IsLoaded ? "Consumível trocado." : "Consumível instalado.";

        await ExecuteExclusiveAsync(async _ =>
        {
            await _eggGraderService.LoadConsumableAsync(ProductionRunModel.EggGrader!.Id!.Value, consumable.EggGraderEquipment!.Id!.Value, StockLevelReference.FromStockLevel(stockLevel));
        });
        // Consumables are refreshed outside the exclusive block, after the load has completed.
        await RefreshConsumables();
        this._toastManager.Show(message, "Successo", "WindowArea");
    }

    /// <summary>
    /// Opens the stock search for the consumable's product within the origin location's building
    /// and returns the chosen stock level. It returns null when the operational unit of measure is
    /// missing or the dialog is cancelled. Unlike AddReplenishment, no handling unit or excluded
    /// location is required.
    /// </summary>
    private StockLevel? SearchForConsumableStockLevel(ConsumableModel consumable)
    {
        var operationalUOMId = consumable.Product.OperationalUOMId;
        if (operationalUOMId == null)
        {
            _messageDialogService.ShowError("Unidade operacional não definida");
            return null;
        }

        var filter = new InventoryFilter
        {
            ProductIds = new List<Guid>() { consumable!.Product.Id!.Value },
            BuildingId = ProductionRunModel.OriginLocation!.ParentId
        };

        var dialog = new StockLevelSearchDialog(filter);
        var dialogResult = dialog.ShowDialog();
        if (dialogResult == null || dialog.Result == null)
            return null;

        return dialog.Result;
    }

    /// <summary>
    /// A loaded consumable is swapped and an empty one is loaded. Both paths call the same
    /// LoadConsumableAsync and differ only in their message.
    /// </summary>
    [RelayCommand]
    private async Task ConsumablesGridDoubleClick()
    {
        var eggGraderId = ProductionRunModel.EggGrader?.Id;
        if (eggGraderId == null)
            return;
        var consumable = this.SelectedConsumable;
        if (consumable == null)
            return;

        if (consumable.IsLoaded)
        {
            await SwapConsumable();
        }
        else
        {
            await LoadConsumable();
        }
    }

    /// <summary>
    /// Lets the user pick stock through the search dialog, loads it into the selected consumable's
    /// equipment, then refreshes consumables.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanLoadConsumable))]
    private async Task LoadConsumable()
    {
        var eggGraderId = ProductionRunModel.EggGrader?.Id;
        if (eggGraderId == null)
            return;

        var consumable = this.SelectedConsumable;
        if (consumable == null)
            return;

        var stockLevel = SearchForConsumableStockLevel(consumable);
        if (stockLevel == null)
            return;

        await ExecuteExclusiveAsync(async _ =>
        {
            await _eggGraderService.LoadConsumableAsync(ProductionRunModel.EggGrader!.Id!.Value, consumable.EggGraderEquipment!.Id!.Value, StockLevelReference.FromStockLevel(stockLevel));
        });

        await RefreshConsumables();
        this._messageDialogService.Show("Consumível instalado.", "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);

    }

    private bool CanLoadConsumable()
    {
        if (SelectedConsumable == null)
            return false;
        return true;
    }

    /// <summary>
    /// Same steps and service call as LoadConsumable; only the confirmation text differs.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSwapConsumable))]
    private async Task SwapConsumable()
    {
        var eggGraderId = ProductionRunModel.EggGrader?.Id;
        if (eggGraderId == null)
            return;

        var consumable = this.SelectedConsumable;
        if (consumable == null)
            return;

        var stockLevel = SearchForConsumableStockLevel(consumable);
        if (stockLevel == null)
            return;

        await ExecuteExclusiveAsync(async _ =>
        {
            await _eggGraderService.LoadConsumableAsync(ProductionRunModel.EggGrader!.Id!.Value, consumable.EggGraderEquipment!.Id!.Value, StockLevelReference.FromStockLevel(stockLevel));
        });
        await RefreshConsumables();
        this._messageDialogService.Show("Consumível trocado.", "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);
    }

    private bool CanSwapConsumable()
    {
        if (SelectedConsumable == null)
            return false;
        return true;
    }

    #endregion Consumables

    #region DataBase - Save/Get
    /// <summary>
    /// Saves a new run and returns its id. The service receives the GetClone result rather than
    /// productionRun itself, and the id is captured from inside the exclusive delegate.
    /// </summary>
    private async Task<Guid> SaveEntityAsync(ProductionRun productionRun) // New
    {
        Guid? savedId = null;
        using var _ = SuppressExternalRefresh();
        await ExecuteExclusiveAsync(async _ =>
        {
            savedId = await _productionRunService.SaveAsync(productionRun.GetClone());
        });
        return savedId!.Value;
    }

    /// <summary>
    /// Saves the run rebuilt from the model. The returned id is assigned on the UI thread to the
    /// entity object that GetEntity returned. The run is reloaded only when refresh is true and an
    /// id came back.
    /// </summary>
    private async Task SaveAsync(bool refresh = false)
    {
        using var _ = SuppressExternalRefresh();
        var productionRun = this.ProductionRunModel.GetEntity();
        Guid? savedId = null;
        await ExecuteExclusiveAsync(async _ =>
        {
            savedId = await _productionRunService.SaveAsync(productionRun.GetClone());
        });
        this._uiThreadHelper.RunOnUIThread(() =>
        {
            productionRun.Id = savedId;
        });
        if (refresh && savedId != null)
        {
            await RefreshProductionRunAsync();
        }
    }

    #endregion DataBase - Save/Get
}
