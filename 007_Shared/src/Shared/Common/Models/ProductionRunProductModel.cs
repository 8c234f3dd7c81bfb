using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// A product made in a production run, with the lanes it is packed on and its batches. Lanes are
/// stored in LanesStr as an ascending, deduplicated comma list.
/// </summary>
public partial class ProductionRunProductModel : BaseEntityModel<ProductionRunProduct>
{
    public ObservableCollection<int> Lanes { get; } = [];
    public ObservableCollection<ProductionRunProductBatchModel> ProductionRunProductBatches { get; } = [];
    public ProductionRunModel ProductionRun { get; private set; }

    [ObservableProperty]
    private bool hasReplenishments;

    public ProductionRunProductModel(ProductionRunProduct productionRunProduct, ProductionRunModel productionRunModel) : base(productionRunProduct)
    {
        ProductionRun = productionRunModel;
        productionRunProduct.ProductionRunProductBatches ??= [];
        SyncCollection(productionRunProduct.ProductionRunProductBatches, ProductionRunProductBatches, e => new ProductionRunProductBatchModel(e, this));

        foreach (var lane in productionRunProduct.LanesStr.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                     .Select(s => int.TryParse(s, out var n) ? n : (int?)null)
                     .Where(n => n.HasValue).Select(n => n!.Value).Distinct().OrderBy(n => n))
        {
            Lanes.Add(lane);
        }
        // Attached after the initial fill, so loading does not write LanesStr back.
        Lanes.CollectionChanged += (_, _) => _entity.LanesStr = string.Join(',', Lanes.Distinct().OrderBy(n => n));
        IsChanged = false;
    }

    public Guid? Id => _entity.Id;
    public Guid? ProductionRunId => _entity.ProductionRunId;
    public DateTime? StartDate { get => _entity.StartDate; set => SetProperty(_entity.StartDate, value, _entity, (u, n) => u.StartDate = n); }
    public DateTime? BestBeforeDate { get => _entity.BestBeforeDate; set => SetProperty(_entity.BestBeforeDate, value, _entity, (u, n) => u.BestBeforeDate = n); }
    public decimal PlannedQuantity { get => _entity.PlannedQuantity; set => SetProperty(_entity.PlannedQuantity, value, _entity, (u, n) => u.PlannedQuantity = n); }
    public decimal ReportedQuantity { get => _entity.ReportedQuantity; set => SetProperty(_entity.ReportedQuantity, value, _entity, (u, n) => u.ReportedQuantity = n); }
    public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n); }
    public Product? Product { get => _entity.Product; set { SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n); _entity.ProductId = value?.Id; } }
    public BOM? BOM { get => _entity.BOM; set { SetProperty(_entity.BOM, value, _entity, (u, n) => u.BOM = n); _entity.BOMId = value?.Id; } }
    public ProductPackaging? ProductPackaging { get => _entity.ProductPackaging; set { SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n); _entity.ProductPackagingId = value?.Id; } }
    public ProductPackaging? NextProductPackaging { get => _entity.NextProductPackaging; set { SetProperty(_entity.NextProductPackaging, value, _entity, (u, n) => u.NextProductPackaging = n); _entity.NextProductPackagingId = value?.Id; } }

    public ProductionState? ProductionState
    {
        get => _entity.ProductionState;
        set
        {
            SetProperty(_entity.ProductionState, value, _entity, (u, n) => u.ProductionState = n);
            _entity.ProductionStateId = value?.Id;
            OnPropertyChanged(nameof(IsActive));
            OnPropertyChanged(nameof(StateSortOrder));
            OnPropertyChanged(nameof(IsNotDraft));
            OnPropertyChanged(nameof(CanPause));
            OnPropertyChanged(nameof(CanFinish));
        }
    }

    public int StateSortOrder => _entity.StateSortOrder;

    public bool IsNotDraft => ProductionState?.Code != Entities.ProductionState.DraftCode;

    /// <summary>
    /// Only a product in progress can be paused.
    /// </summary>
    public bool CanPause => ProductionState?.Code == Entities.ProductionState.InProgressCode;

    /// <summary>
    /// A draft product can be removed and any other one finished, until it is finished or confirmed.
    /// </summary>
    public bool CanFinish => ProductionState != null && ProductionState.Code is not (Entities.ProductionState.FinishedCode or Entities.ProductionState.ConfirmedCode);

    /// <summary>
    /// Finished, stopped and confirmed products no longer take part in the run.
    /// </summary>
    public bool IsActive => ProductionState?.Code is not (Entities.ProductionState.FinishedCode or Entities.ProductionState.StoppedCode or Entities.ProductionState.ConfirmedCode);

    /// <summary>
    /// A product can start once it has a product, a packaging and at least one lane.
    /// </summary>
    public bool CanStart => Product != null && ProductPackaging != null && Lanes.Count > 0;

    /// <summary>
    /// This product's batch in the run's active production batch, if any.
    /// </summary>
    public ProductionRunProductBatchModel? CurrentProductionRunProductBatch =>
        ProductionRunProductBatches.FirstOrDefault(b => ProductionRun.ActiveProductionBatches.Any(pb => pb.Id == b.ProductionBatchId));

    public ProductionBatchModel? CurrentProductionBatch =>
        ProductionRun.ActiveProductionBatches.FirstOrDefault(pb => pb.Id == CurrentProductionRunProductBatch?.ProductionBatchId);
}
