/*
 * Backs a preview of a production run for one egg grader. The constructor only hands its services
 * to the base class. Initialization reads EggGraderId, loads the run returned by
 * FindUnfinishedByEggGraderIdAsync if there is one, and then refreshes replenishments and
 * consumables.
 */
using Shared.Client.ViewModels;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Services;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Interfaces;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Shared.Client.Wpf.ViewModels;

public class ProductionRunPreviewViewModel : ProductionRunViewModelBase
{
    #nullable enable
    /// <summary>
    /// Must be set before initialization runs; while it is null, InitializeCoreAsync does nothing.
    /// </summary>
    public Guid? EggGraderId;

    public ProductionRunPreviewViewModel(
        IEggGraderService eggGraderService,
        IEggProductionSystemService eggProductionSystemService,
        IInventoryService inventoryService,
        ILogger<ProductionRunPreviewViewModel> logger,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        ProductionReplenishmentService productionReplenishmentService,
        IProductionRunService productionRunService,
        IProductionRunStatusService productionRunStatusService,
        IProductionRunSupplyStatusService productionRunSupplyStatusService,
        IProductionStateService productionStateService,
        IToastManager toastManager,
        IEntityEventStore entityEventStore)
        : base(
            eggGraderService,
            eggProductionSystemService,
            inventoryService,
            logger,
            locationService,
            messageDialogService,
            productionReplenishmentService,
            productionRunService,
            productionRunStatusService,
            productionRunSupplyStatusService,
            productionStateService,
            toastManager,
            entityEventStore)
    {
    }

    protected override async Task InitializeCoreAsync()
    {
        if (!EggGraderId.HasValue)
        {
            return;
        }

        // The cast cannot fail here because the HasValue check above returned early for null.
        var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync((Guid)EggGraderId);
        if (productionRun != null)
        {
            // Only the run's Id is passed on; if a returned run had a null Id, Value would throw.
            await LoadProductionRunAsync(productionRun.Id!.Value);
        }

        // These refreshes run even when no run was found.
        await RefreshReplenishments();
        await RefreshConsumables();
    }
}
