/*
 * Polls the production run every two seconds and copies the batch's two confirmation flags into
 * bindable properties. The first refresh runs on Loaded, before the timer starts, and closing the
 * window stops the timer. Once both flags are true, the dialog closes itself with true. The two
 * confirm commands call the service and then refresh at once rather than waiting for the next
 * tick. Their failures are shown in a message dialog, and the dialog stays open.
 */
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Waits until the finished products and the byproducts of a production batch are confirmed (on the confirmation
/// screens, or here when the terminal may confirm), then closes with true; cancelling closes with false.
/// </summary>
[ObservableObject]
public partial class ProductionBatchWaitingForConfirmationDialog : TerminalDialog
{
    private readonly IProductionRunService _productionRunService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly Guid _productionRunId;
    private readonly Guid _productionBatchId;
    private readonly DispatcherTimer _timer;

    [ObservableProperty] private bool finishedGoodsConfirmed;
    [ObservableProperty] private bool byproductsConfirmed;

    /// <summary>
    /// Exposed for binding; the dialog itself never checks it before running the confirm commands.
    /// </summary>
    public bool CanConfirmLocally { get; }

    public ProductionBatchWaitingForConfirmationDialog(Guid productionRunId, Guid productionBatchId, bool canConfirmLocally)
    {
        _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productionRunId = productionRunId;
        _productionBatchId = productionBatchId;
        CanConfirmLocally = canConfirmLocally;

        InitializeComponent();
        DataContext = this;

        _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
        _timer.Tick += async (_, _) => await RefreshAsync();
        // Refreshing before starting the timer shows the current flags at once, and a batch
        // already confirmed closes the dialog before any tick.
        Loaded += async (_, _) => { await RefreshAsync(); _timer.Start(); };
        Closed += (_, _) => _timer.Stop();
    }

    private async Task RefreshAsync()
    {
        var productionRun = await _productionRunService.FindByIdAsync(_productionRunId, [nameof(ProductionRun.ProductionBatches)]);
        // A run without this batch, or with no batches loaded, leaves the flags as they were until
        // a later refresh finds it.
        var productionBatch = productionRun.ProductionBatches?.FirstOrDefault(pb => pb.Id == _productionBatchId);
        if (productionBatch is null)
            return;

        FinishedGoodsConfirmed = productionBatch.FinishedGoodsConfirmed;
        ByproductsConfirmed = productionBatch.ByproductsConfirmed;

        // DialogResult can only be set while the window is shown as a dialog, so a refresh that
        // finishes after the window has closed does not try to set it.
        if (FinishedGoodsConfirmed && ByproductsConfirmed && IsVisible)
        {
            // The timer stops first, so no further tick refreshes a dialog that is closing.
            _timer.Stop();
            DialogResult = true;
        }
    }

    [RelayCommand]
    private async Task ConfirmFinishedProducts()
    {
        try
        {
            await _productionRunService.ConfirmBatchFinishedProductsAsync(_productionRunId, _productionBatchId);
            // Refreshing right away updates the flags and closes the dialog if this confirmation
            // completed the batch.
            await RefreshAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
        }
    }

    [RelayCommand]
    private async Task ConfirmByproducts()
    {
        try
        {
            await _productionRunService.ConfirmBatchByproductsAsync(_productionRunId, _productionBatchId);
            await RefreshAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
        }
    }

    [RelayCommand]
    private void Cancel()
    {
        // The timer stops before closing, so no tick can run after the result is set.
        _timer.Stop();
        DialogResult = false;
    }
}
