/*
 * Wraps a production run supply entity as an observable model whose setters write through to the
 * entity with SetProperty and raise change notifications. The constructor builds child batch
 * models over the entity's batch list and parses the comma-separated track string into a sorted,
 * de-duplicated Tracks collection. After that, edits to Tracks are written back to TracksStr. It
 * also subscribes to the parent run's active supplies and their batches so that the two
 * current-batch properties re-notify when those change, keeping the subscription in _disposables.
 * Navigation setters also write the matching id, and setters re-announce the computed properties
 * that read them.
 */
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.Enums;
using System;
using System.Collections.ObjectModel;
using System.Linq;


namespace Shared.Common.Models
{
    public class ProductionRunSupplyModel : BaseEntityModel<ProductionRunSupply>
    {
        public ObservableCollection<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches { get; set; } = [];
        public ObservableCollection<int> Tracks { get; } = [];
        public ProductionRunModel ProductionRun { get; private set; }
        public ProductionRunSupplyModel(ProductionRunSupply productionRunSupply, ProductionRunModel productionRunModel) : base(productionRunSupply)
        {
            ProductionRun = productionRunModel;
            // Gives SyncCollection a list even when the entity was loaded without batches; each
            // batch model gets this supply as its parent.
            productionRunSupply.ProductionRunSupplyBatches ??= [];
            SyncCollection<ProductionRunSupplyBatch, ProductionRunSupplyBatchModel>(
                productionRunSupply.ProductionRunSupplyBatches, ProductionRunSupplyBatches,
                entity => new ProductionRunSupplyBatchModel(entity, this));
            // Blank entries are dropped and non-numeric ones are skipped. For example, "3, 1,x,,3"
            // yields "3","1","x","3", parsing drops "x", and Distinct plus OrderBy leave [1, 3].
            var tracks = productionRunSupply.TracksStr.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                        .Select(s => int.TryParse(s, out var n) ? n : (int?)null)
                        .Where(n => n.HasValue)
                        .Select(n => n.Value)
                        .Distinct()
                        .OrderBy(z => z)
                        .ToList();
            Tracks.Clear();
            foreach (var track in tracks)
            {
                Tracks.Add(track);
            }

            // The handler is attached only after the initial fill, so loading the tracks does not
            // rewrite TracksStr on the entity.
            Tracks.CollectionChanged += Tracks_CollectionChanged;


            // AutoRefresh re-emits when a supply raises a change for IsActive. MergeMany adds each
            // supply's batch collection changes and ProductionRunSupplyId changes. Any emission
            // makes bindings re-read the current batch properties, which are computed and cannot
            // notify on their own.
            _disposables.Add(ProductionRun.ActiveProductionRunSupplies
                .ToObservableChangeSet()
                .AutoRefresh(b => b.IsActive)
                .MergeMany(b => b.ProductionRunSupplyBatches.ToObservableChangeSet().AutoRefresh(l => l.ProductionRunSupplyId)).Subscribe(_ =>
            {
                OnPropertyChanged(nameof(CurrentProductionRunSupplyBatch));
                OnPropertyChanged(nameof(CurrentProductionBatch));
            }));
        }
        /// <summary>
        /// Computed by the parent run from the current Tracks on every read.
        /// </summary>
        public string ScopeGroupLabel => ProductionRun.GetScopeGroupLabelForTracks(Tracks);

        private void Tracks_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only the stored string is normalised: Tracks [4, 2, 4] gives "2,4", while the
            // collection itself keeps the order and duplicates it was given.
            var tracks = Tracks.Distinct().OrderBy(z => z).ToList();
            TracksStr = string.Join(',', tracks);
        }

        #region Entity Properties

        public Guid? Id => _entity.Id;
        public Guid? ProductionRunId
        {
            get => _entity.ProductionRunId;
            private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n);
        }
        public int MobaId
        {
            get => _entity.MobaId;
            set => SetProperty(_entity.MobaId, value, _entity, (u, n) => u.MobaId = n);
        }
        public DateTime? LayDate
        {
            get => _entity.LayDate;
            set
            {
                SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
                // BestBeforeDate is derived from LayDate, so it is re-announced here.
                OnPropertyChanged(nameof(BestBeforeDate));
            }
        }

        public InfeedTypeCode? InfeedTypeCode
        {
            get => _entity.InfeedTypeCode;
            set => SetProperty(_entity.InfeedTypeCode, value, _entity, (u, n) => u.InfeedTypeCode = n);
        }
        public Guid? PavillionId
        {
            get => _entity.PavillionId;
            private set => SetProperty(_entity.PavillionId, value, _entity, (u, n) => u.PavillionId = n);
        }
        public Guid? SupplierId
        {
            get => _entity.SupplierId;
            private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n);
        }
        public Guid? LotId
        {
            get => _entity.LotId;
            private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId = n);
        }
        public bool IsNext
        {
            get => _entity.IsNext;
            set
            {
                SetProperty(_entity.IsNext, value, _entity, (u, n) => u.IsNext = n);
                // IsActive reads IsNext, so it is re-announced here.
                OnPropertyChanged(nameof(IsActive));
            }
        }
        public int SortOrder
        {
            get => _entity.SortOrder;
            set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
        }
        public Guid? EggProducerSiteId
        {
            get => _entity.EggProducerSiteId;
            private set => SetProperty(_entity.EggProducerSiteId, value, _entity, (u, n) => u.EggProducerSiteId = n);
        }
        public string TracksStr
        {
            get => _entity.TracksStr;
            private set => SetProperty(_entity.TracksStr, value, _entity, (u, n) => u.TracksStr = n);
        }
        public Guid? ProductionRunSupplyStatusId
        {
            get => _entity.ProductionRunSupplyStatusId;
            private set => SetProperty(_entity.ProductionRunSupplyStatusId, value, _entity, (u, n) => u.ProductionRunSupplyStatusId = n);
        }

        #endregion
        #region Navigation Properties

        public Location? Pavillion
        {
            get => _entity.Pavillion;
            set
            {
                SetProperty(_entity.Pavillion, value, _entity, (u, n) => u.Pavillion = n);
                // Keeps the foreign key in step with the navigation object; assigning null also
                // clears the id.
                PavillionId = value?.Id;
            }
        }
        public Supplier? Supplier
        {
            get => _entity.Supplier;
            set
            {
                SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
                SupplierId = value?.Id;
            }
        }
        public EggProducerSite? EggProducerSite
        {
            get => _entity.EggProducerSite;
            set
            {
                SetProperty(_entity.EggProducerSite, value, _entity, (u, n) => u.EggProducerSite = n);
                EggProducerSiteId = value?.Id;
            }
        }
        public ProductionRunSupplyStatus? ProductionRunSupplyStatus
        {
            get => _entity.ProductionRunSupplyStatus;
            set
            {
                SetProperty(_entity.ProductionRunSupplyStatus, value, _entity, (u, n) => u.ProductionRunSupplyStatus = n);
                ProductionRunSupplyStatusId = value?.Id;
                // IsActive depends on the status code, so a status change re-announces it.
                OnPropertyChanged(nameof(IsActive));
            }
        }
        public InfeedType? InfeedType
        {
            // Only the code is stored on the entity, so each read builds the InfeedType again
            // through FromCode.
            get => InfeedTypeCode.HasValue
                ? InfeedType.FromCode(InfeedTypeCode.Value)
                : null;
            set => SetProperty(_entity.InfeedTypeCode, value?.Code, _entity, (u, n) => u.InfeedTypeCode = n);
        }
        public EggOrigin? EggOrigin
        {
            // Returns null whenever no egg producer site is set, even if Pavillion or Supplier
            // are. Each read creates a new EggOrigin instance.
            get => EggProducerSite == null ? null : new()
            {
                EggProducerSite = EggProducerSite,
                Location = Pavillion,
                Supplier = Supplier
            };
            set
            {
                // Each assignment goes through the navigation setters above, so the ids are
                // updated too. Assigning null clears all three navigations and their ids.
                EggProducerSite = value?.EggProducerSite;
                Pavillion = value?.Location;
                Supplier = value?.Supplier;

                OnPropertyChanged(nameof(EggOrigin));
            }
        }
        #endregion
        #region Custom Properties
        /// <summary>
        /// True only when the supply is not flagged as next and its status code equals "active"
        /// exactly, using case-sensitive string equality.
        /// </summary>
        public bool IsActive => !IsNext && ProductionRunSupplyStatus != null && ProductionRunSupplyStatus.Code == "active";
        /// <summary>
        /// Returns the first linked production batch, in collection order, that reports itself
        /// active.
        /// </summary>
        public ProductionBatchModel? ActiveProductionBatch => ProductionRunSupplyBatches.Where(x => x.ProductionBatch != null).Select(x => x.ProductionBatch).FirstOrDefault(x => x.IsActive);
        public ProductionBatchModel? CurrentProductionBatch => CurrentProductionRunSupplyBatch?.ProductionBatch;
        /// <summary>
        /// Searches the link rows under the run's active production batches rather than this
        /// supply's own batches, and matches them by this supply's Id.
        /// </summary>
        public ProductionRunSupplyBatchModel? CurrentProductionRunSupplyBatch => ProductionRun.ActiveProductionBatches.SelectMany(x => x.ProductionRunSupplyBatches).Where(x => x.ProductionRunSupplyId == Id).FirstOrDefault();
        /// <summary>
        /// Always 28 days after the lay date, and null when there is no lay date.
        /// </summary>
        public DateTime? BestBeforeDate => LayDate?.AddDays(28);
        /// <summary>
        /// Null when no egg producer site is set.
        /// </summary>
        public EggProductionSystem? EggProductionSystem => EggProducerSite?.EggProductionSystem;
        #endregion
    }
}
