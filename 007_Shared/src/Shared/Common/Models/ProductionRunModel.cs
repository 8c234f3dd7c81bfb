using System.Collections.ObjectModel;
using System.ComponentModel;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Util;

namespace Shared.Common.Models;

/// <summary>
/// A production run with its products, supplies and batches as models. The Active collections
/// follow the items' IsActive flags; Current batches are the active ones.
/// </summary>
public class ProductionRunModel : BaseEntityModel<ProductionRun>
{
    public ObservableCollection<ProductionRunProductModel> ProductionRunProducts { get; } = [];
    public ObservableCollection<ProductionRunSupplyModel> ProductionRunSupplies { get; } = [];
    public ObservableCollection<ProductionBatchModel> ProductionBatches { get; } = [];

    public ReadOnlyObservableCollection<ProductionRunProductModel> ActiveProductionRunProducts => _activeProductionRunProducts;
    private readonly ReadOnlyObservableCollection<ProductionRunProductModel> _activeProductionRunProducts;

    public ReadOnlyObservableCollection<ProductionRunSupplyModel> ActiveProductionRunSupplies => _activeProductionRunSupplies;
    private readonly ReadOnlyObservableCollection<ProductionRunSupplyModel> _activeProductionRunSupplies;

    public ReadOnlyObservableCollection<ProductionBatchModel> ActiveProductionBatches => _activeProductionBatches;
    private readonly ReadOnlyObservableCollection<ProductionBatchModel> _activeProductionBatches;

    public ReadOnlyObservableCollection<ProductionBatchModel> CurrentProductionBatches => _activeProductionBatches;

    public event PropertyChangedEventHandler? ProductionRunProductPropertyChanged;
    public event PropertyChangedEventHandler? ProductionRunSupplyPropertyChanged;
    public event PropertyChangedEventHandler? ProductionBatchPropertyChanged;

    public ProductionRunModel() : this(new ProductionRun())
    {
    }

    public ProductionRunModel(ProductionRun productionRun) : base(productionRun)
    {
        // The Active views are bound first: the supply models subscribe to ActiveProductionRunSupplies
        // when they are built.
        _disposables.Add(ProductionRunProducts.ToObservableChangeSet().AutoRefresh(p => p.IsActive).Filter(p => p.IsActive)
            .Bind(out _activeProductionRunProducts).Subscribe());
        _disposables.Add(ProductionRunSupplies.ToObservableChangeSet().AutoRefresh(s => s.IsActive).Filter(s => s.IsActive)
            .Bind(out _activeProductionRunSupplies).Subscribe());
        _disposables.Add(ProductionBatches.ToObservableChangeSet().AutoRefresh(b => b.IsActive).Filter(b => b.IsActive)
            .Bind(out _activeProductionBatches).Subscribe());

        // Products and supplies come next: the batch models read them when they are built.
        productionRun.ProductionRunProducts ??= [];
        SyncCollection(productionRun.ProductionRunProducts, ProductionRunProducts, e => new ProductionRunProductModel(e, this),
            (sender, args) => ProductionRunProductPropertyChanged?.Invoke(sender, args));
        productionRun.ProductionRunSupplies ??= [];
        SyncCollection(productionRun.ProductionRunSupplies, ProductionRunSupplies, e => new ProductionRunSupplyModel(e, this),
            (sender, args) => ProductionRunSupplyPropertyChanged?.Invoke(sender, args));

        productionRun.ProductionBatches ??= [];
        SyncCollection(productionRun.ProductionBatches, ProductionBatches, e => new ProductionBatchModel(e, this),
            (sender, args) => ProductionBatchPropertyChanged?.Invoke(sender, args));

        IsChanged = false;
    }

    public Guid? Id => _entity.Id;
    public DateTime Date { get => _entity.Date; set => SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n); }
    public DateTime StartDateTime { get => _entity.StartDateTime; set => SetProperty(_entity.StartDateTime, value, _entity, (u, n) => u.StartDateTime = n); }
    public DateTime EndDateTime { get => _entity.EndDateTime; set => SetProperty(_entity.EndDateTime, value, _entity, (u, n) => u.EndDateTime = n); }
    public Guid? EggGraderId { get => _entity.EggGraderId; set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n); }
    private EggGraderModel? _eggGrader;
    public EggGraderModel? EggGrader
    {
        get => _eggGrader ??= _entity.EggGrader == null ? null : new EggGraderModel(_entity.EggGrader);
        set
        {
            _eggGrader = value;
            SetProperty(_entity.EggGrader, value?.GetEntity(), _entity, (u, n) => u.EggGrader = n);
            EggGraderId = value?.Id;
        }
    }
    public Location? PackingCenterLocation { get => _entity.PackingCenterLocation; set { SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n); _entity.PackingCenterLocationId = value?.Id; } }
    public Guid? OriginLocationId => _entity.OriginLocationId;
    public Location? OriginLocation { get => _entity.OriginLocation; set { SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n); _entity.OriginLocationId = value?.Id; } }
    public Location? DestinationLocation { get => _entity.DestinationLocation; set { SetProperty(_entity.DestinationLocation, value, _entity, (u, n) => u.DestinationLocation = n); _entity.DestinationLocationId = value?.Id; } }
    public ProductionRunStatus? ProductionRunStatus { get => _entity.ProductionRunStatus; set { SetProperty(_entity.ProductionRunStatus, value, _entity, (u, n) => u.ProductionRunStatus = n); _entity.ProductionRunStatusId = value?.Id; } }

    /// <summary>
    /// The active supplies, in the order they were added to the run.
    /// </summary>
    public List<ProductionRunSupplyModel> GetCurrentProductionRunSupplies() => [.. ActiveProductionRunSupplies];

    /// <summary>
    /// The active supplies feeding any of the given lanes (a supply feeds the lanes its tracks map
    /// to on the run's egg grader, or every lane when the grader has no mapping).
    /// </summary>
    public List<ProductionRunSupplyModel> GetCurrentSuppliesForLanes(IEnumerable<int> lanes)
    {
        var laneSet = lanes.ToHashSet();
        var trackLanes = GetTrackLanes();
        return ActiveProductionRunSupplies
            .Where(s => trackLanes == null || s.Tracks.Any(t => trackLanes.TryGetValue(t, out var l) && l.Any(laneSet.Contains)))
            .ToList();
    }

    /// <summary>
    /// Label grouping supplies by the tracks they feed, e.g. "Pistas 1-3, 5".
    /// </summary>
    public string GetScopeGroupLabelForTracks(IEnumerable<int> tracks)
    {
        var list = tracks.ToList();
        return list.Count == 0 ? "Sem pistas" : $"Pistas {IntRangeUtil.ToGroupedRangeString(list)}";
    }

    /// <summary>
    /// Batches can run side by side only on lane groups that share no lanes, so the run's grader
    /// allows one batch per lane group (at least one).
    /// </summary>
    public int MaxConcurrentBatches => Math.Max(1, EggGrader?.LaneGroups.Count ?? 1);

    /// <summary>
    /// The supplies queued as next (a different producer than the current batch of their scope),
    /// in queue order.
    /// </summary>
    public List<ProductionRunSupplyModel> GetNextProductionRunSupplies() =>
        [.. ProductionRunSupplies.Where(s => s.IsNext).OrderBy(s => s.SortOrder)];

    /// <summary>
    /// The distinct production systems of all the run's supplies.
    /// </summary>
    public List<EggProductionSystem> GetAllEggProductionSystems() =>
        [.. ProductionRunSupplies.Select(s => s.EggProductionSystem).OfType<EggProductionSystem>().DistinctBy(e => e.Id)];

    /// <summary>
    /// One channel per active supply, with the lanes its tracks feed on the run's egg grader.
    /// </summary>
    public IReadOnlyList<SupplyChannel> GetSupplyChannels()
    {
        if (EggGrader == null)
        {
            return [];
        }
        return [.. ActiveProductionRunSupplies.Select(s => new SupplyChannel(s, s.Tracks.ToHashSet(), EggGrader.GetLanesForTracks(s.Tracks)))];
    }

    /// <summary>
    /// The active supply feeding the product's lanes, or null.
    /// </summary>
    public ProductionRunSupplyModel? GetSupplyForProduct(ProductionRunProductModel productionRunProduct) =>
        GetCurrentSuppliesForLanes(productionRunProduct.Lanes).FirstOrDefault();

    /// <summary>
    /// The scope of a track selection: the grader's lane groups that hold any of the tracks.
    /// </summary>
    public List<LaneGroup> GetLaneGroupsForTracks(IEnumerable<int> tracks)
    {
        var trackSet = tracks.ToHashSet();
        return EggGrader?.LaneGroups.Where(g => g.Tracks.Any(trackSet.Contains)).ToList() ?? [];
    }

    /// <summary>
    /// The run's supplies that feed any track of the scope, in the run's order.
    /// </summary>
    public List<ProductionRunSupplyModel> SuppliesInScope(IEnumerable<LaneGroup> scope)
    {
        var scopeTracks = scope.SelectMany(g => g.Tracks).ToHashSet();
        return [.. ProductionRunSupplies.Where(s => s.Tracks.Any(scopeTracks.Contains))];
    }

    /// <summary>
    /// The distinct current batches of the active supplies in the scope.
    /// </summary>
    public List<ProductionBatchModel> GetCurrentBatchGroupingsForScope(IEnumerable<LaneGroup> scope) =>
        [.. SuppliesInScope(scope).Where(s => s.IsActive).Select(s => s.CurrentProductionBatch).OfType<ProductionBatchModel>().Distinct()];

    public ProductionBatchModel? GetCurrentBatchForScope(IEnumerable<LaneGroup> scope) =>
        GetCurrentBatchGroupingsForScope(scope).FirstOrDefault();

    public List<ProductionBatchModel> GetActiveProductionBatchesForTracks(IEnumerable<int> tracks) =>
        GetCurrentBatchGroupingsForScope(GetLaneGroupsForTracks(tracks));

    /// <summary>
    /// The distinct production systems of the supplies queued as next in the scope.
    /// </summary>
    public List<EggProductionSystem> GetNextEggProductionSystemsForScope(IEnumerable<LaneGroup> scope) =>
        [.. SuppliesInScope(scope).Where(s => s.IsNext).Select(s => s.EggProductionSystem).OfType<EggProductionSystem>().DistinctBy(e => e.Id)];

    /// <summary>
    /// The waiting supply to activate next: the queue that continues the current batch comes
    /// before the supplies queued as next, each in sort order.
    /// </summary>
    public ProductionRunSupplyModel? GetFirstWaitingSupply() => FirstWaiting(ProductionRunSupplies);

    public ProductionRunSupplyModel? GetFirstWaitingSupplyForScope(IEnumerable<LaneGroup> scope) => FirstWaiting(SuppliesInScope(scope));

    private static ProductionRunSupplyModel? FirstWaiting(IEnumerable<ProductionRunSupplyModel> supplies) =>
        supplies.Where(s => s.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Waiting)
            .OrderBy(s => s.IsNext)
            .ThenBy(s => s.SortOrder)
            .FirstOrDefault();

    private Dictionary<int, List<int>>? GetTrackLanes() => EggGrader?.TrackLaneMappings;
}
