/*
 * Wraps a production batch entity as a notifying model and builds live views of the parent
 * production run's supplies and products that belong to this batch. Most properties write through
 * to the wrapped entity, and setters raise change notices for computed flags that depend on them.
 * The constructor flattens the run's supply batches and product batches with DynamicData, keeps
 * those whose ProductionBatchId equals this batch's Id, and binds them to read-only collections.
 * Projections of those streams give parent supplies and products, plus filtered active subsets.
 * MustStartNewBatchFor combines these views to decide whether a new supply may continue this
 * batch.
 */
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionBatchModel : BaseEntityModel<Entities.ProductionBatch>
{
   /// <summary>
   /// Read through a lambda that captures this, so the stream filters in the constructor read it
   /// each time they run.
   /// </summary>
   public Guid? Id => _entity.Id;

   public Guid? SeriesId
   {
      get => _entity.SeriesId;
      // Private so that only the Series setter assigns it, which keeps the id and the navigation
      // value matching.
      private set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n);
   }

   public Guid? ProductionRunId
   {
      get => _entity.ProductionRunId;
      private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n);
   }

   public DateTime ProductionDate
   {
      get => _entity.ProductionDate;
      set => SetProperty(_entity.ProductionDate, value, _entity, (u, n) => u.ProductionDate = n);
   }

   public long LotSequenceNumber
   {
      get => _entity.LotSequenceNumber;
      set => SetProperty(_entity.LotSequenceNumber, value, _entity, (u, n) => u.LotSequenceNumber = n);
   }

   public string? BatchCode
   {
      get => _entity.BatchCode;
      set => SetProperty(_entity.BatchCode, value, _entity, (u, n) => u.BatchCode = n);
   }

   public string? TradeLotCode
   {
      get => _entity.TradeLotCode;
      set => SetProperty(_entity.TradeLotCode, value, _entity, (u, n) => u.TradeLotCode = n);
   }

   public DateTime StartDateTime
   {
      get => _entity.StartDateTime;
      set => SetProperty(_entity.StartDateTime, value, _entity, (u, n) => u.StartDateTime = n);
   }

   public DateTime? EndDateTime
   {
      get => _entity.EndDateTime;
      set
      {
         // IsActive is computed from EndDateTime, so its notice is raised here after the value is
         // stored.
         SetProperty(_entity.EndDateTime, value, _entity, (u, n) => u.EndDateTime = n);
         OnPropertyChanged(nameof(IsActive));
      }
   }

   public Guid? PackingCenterLocationId
   {
      get => _entity.PackingCenterLocationId;
      private set => SetProperty(_entity.PackingCenterLocationId, value, _entity,
         (u, n) => u.PackingCenterLocationId = n);
   }

   public Guid? EggProductionSystemId
   {
      get => _entity.EggProductionSystemId;
      private set => SetProperty(_entity.EggProductionSystemId, value, _entity,
         (u, n) => u.EggProductionSystemId = n);
   }

   public string? EggProducerCode
   {
      get => _entity.EggProducerCode;
      set => SetProperty(_entity.EggProducerCode, value, _entity, (u, n) => u.EggProducerCode = n);
   }

   public DateTime? LayDate
   {
      get => _entity.LayDate;
      set => SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
   }

   public DateTime? BestBeforeDate
   {
      get => _entity.BestBeforeDate;
      set => SetProperty(_entity.BestBeforeDate, value, _entity, (u, n) => u.BestBeforeDate = n);
   }

   public bool FinishedGoodsConfirmed
   {
      get => _entity.FinishedGoodsConfirmed;
      set
      {
         SetProperty(_entity.FinishedGoodsConfirmed, value, _entity, (u, n) => u.FinishedGoodsConfirmed = n);
         // Raised by hand because IsAwaitingFinishedProductsConfirmation is computed from this
         // flag.
         OnPropertyChanged(nameof(IsAwaitingFinishedProductsConfirmation));
      }
   }

   public bool ByproductsConfirmed
   {
      get => _entity.ByproductsConfirmed;
      set
      {
         SetProperty(_entity.ByproductsConfirmed, value, _entity, (u, n) => u.ByproductsConfirmed = n);
         OnPropertyChanged(nameof(IsAwaitingByproductConfirmation));
      }
   }

   public bool WasteConfirmed
   {
      get => _entity.WasteConfirmed;
      set => SetProperty(_entity.WasteConfirmed, value, _entity, (u, n) => u.WasteConfirmed = n);
   }

   public bool IsAwaitingConfirmation
   {
      get => _entity.IsAwaitingConfirmation;
      set
      {
         SetProperty(_entity.IsAwaitingConfirmation, value, _entity, (u, n) => u.IsAwaitingConfirmation = n);
         // Both awaiting flags combine this value with a per-operator flag, so both need a notice.
         OnPropertyChanged(nameof(IsAwaitingByproductConfirmation));
         OnPropertyChanged(nameof(IsAwaitingFinishedProductsConfirmation));
      }
   }

   public Entities.Series? Series
   {
      get => _entity.Series;
      set
      {
         SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n);
         // Runs after the navigation is stored; a null Series clears SeriesId as well.
         SeriesId = value?.Id;
      }
   }

   public Entities.Location? PackingCenterLocation
   {
      get => _entity.PackingCenterLocation;
      set
      {
         SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n);
         // Keeps the private id in step with the navigation, as the Series setter does.
         PackingCenterLocationId = value?.Id;
      }
   }

   public Entities.EggProductionSystem? EggProductionSystem
   {
      get => _entity.EggProductionSystem;
      set
      {
         SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
         EggProductionSystemId = value?.Id;
      }
   }

   /// <summary>
   /// Null until the constructor's Bind assigns the backing field; filled only from supply batches
   /// whose ProductionBatchId matches this batch.
   /// </summary>
   public ReadOnlyObservableCollection<ProductionRunSupplyBatchModel>? ProductionRunSupplyBatches => _productionRunSupplyBatches;
   private ReadOnlyObservableCollection<ProductionRunSupplyBatchModel>? _productionRunSupplyBatches;

   public ReadOnlyObservableCollection<ProductionRunProductBatchModel>? ProductionRunProductBatches => _productionRunProductBatches;
   private ReadOnlyObservableCollection<ProductionRunProductBatchModel>? _productionRunProductBatches;

   /// <summary>
   /// Returns a one-off list built from the run's products at call time, not from the bound
   /// collection, so it does not depend on the stream having delivered its items yet.
   /// </summary>
   public List<ProductionRunProductBatchModel> GetProductionRunProductBatches() =>
      ProductionRun.ProductionRunProducts
         .SelectMany(x => x.ProductionRunProductBatches)
         .Where(x => x.ProductionBatchId == this.Id)
         .ToList();

   public ReadOnlyObservableCollection<ProductionRunSupplyModel>? ProductionRunSupplies => _productionRunSupplies;
   private ReadOnlyObservableCollection<ProductionRunSupplyModel>? _productionRunSupplies;

   public ReadOnlyObservableCollection<ProductionRunSupplyModel>? ActiveProductionRunSupplies =>
      _activeProductionRunSupplies;

   private ReadOnlyObservableCollection<ProductionRunSupplyModel>? _activeProductionRunSupplies;

   public ReadOnlyObservableCollection<ProductionRunProductModel>? ProductionRunProducts => _productionRunProducts;
   private ReadOnlyObservableCollection<ProductionRunProductModel>? _productionRunProducts;

   public ReadOnlyObservableCollection<ProductionRunProductModel>? ActiveProductionRunProducts =>
      _activeProductionRunProducts;

   private ReadOnlyObservableCollection<ProductionRunProductModel>? _activeProductionRunProducts;

   /// <summary>
   /// Whether all supply batches have been confirmed by the operator.
   /// </summary>
   public bool AreAllSupplyBatchesConfirmed => ProductionRunSupplyBatches.All(supplyBatch => supplyBatch.IsConfirmed);

   /// <summary>
   /// Whether this is an active batch that is has not been confirmed yet, in which case it needs to be confirmed by the
   /// byproduct operator.
   /// </summary>
   public bool IsAwaitingByproductConfirmation => (IsAwaitingConfirmation && ByproductsConfirmed == false);

   /// <summary>
   /// Whether this is an active batch that is has not been confirmed yet, in which case it needs to be confirmed by the
   /// finished products operator.
   /// </summary>
   public bool IsAwaitingFinishedProductsConfirmation =>
      (IsAwaitingConfirmation && FinishedGoodsConfirmed == false);

   /// <summary>
   /// A product batch counts as output once either its Quantity or its ReportedQuantity is above
   /// zero.
   /// </summary>
   public bool HasAnyProductionRunProductBatchWithOutput =>
      ProductionRunProductBatches.Any(x => x.Quantity > 0 || x.ReportedQuantity > 0);

   /// <summary>
   /// On the supply side, output means cracked or dirty eggs have been recorded against a supply
   /// batch.
   /// </summary>
   public bool HasAnyProductionRunSupplyBatchWithOutput =>
      ProductionRunSupplyBatches.Any(x => x.CrackedQuantity > 0 || x.DirtyQuantity > 0);

   /// <summary>
   /// The trade lot code is locked once any product batch for this batch has output.
   /// </summary>
   public bool CanChangeTradeLotCode => !HasAnyProductionRunProductBatchWithOutput;

   /// <summary>
   /// Only Quantity is summed, not ReportedQuantity; batches with 10 and 2.5 give 12.5.
   /// </summary>
   public decimal TotalQuantityProduced =>
      ProductionRunProductBatches.Sum(x => x.Quantity);

   /// <summary>
   /// Assigned once in the constructor; every stream below reads from it.
   /// </summary>
   public ProductionRunModel ProductionRun { get; private set; }

   public ProductionBatchModel(Entities.ProductionBatch productionBatch,
      ProductionRunModel productionRunModel
   ) : base(productionBatch)
   {
      // Must be set before the pipelines below, since each starts from this run's collections.
      ProductionRun = productionRunModel;

      // MergeMany flattens each supply's batch list into one stream; Publish shares that one
      // upstream subscription among several subscribers and holds back items until Connect.
      var productionRunSupplyBatchesConnectable = ProductionRun.ProductionRunSupplies.ToObservableChangeSet()
         .MergeMany(s => s.ProductionRunSupplyBatches.ToObservableChangeSet())
         .Filter(sb => sb.ProductionBatchId == Id)
         .Publish();

      // AutoRefresh re-emits a batch when IsConfirmed changes, so every change set, including
      // confirmations, raises AreAllSupplyBatchesConfirmed.
      _disposables.Add(productionRunSupplyBatchesConnectable
         .AutoRefresh(b => b.IsConfirmed)
         .Bind(out _productionRunSupplyBatches)
         .Subscribe(_ => { OnPropertyChanged(nameof(AreAllSupplyBatchesConfirmed)); }));

      // Each supply batch is projected to its parent supply, so one supply with several batches
      // for this batch appears once per batch; the list transform does not track item
      // identity.
      var productionRunSuppliesConnectable = productionRunSupplyBatchesConnectable
         .Filter(sb => sb.ProductionRunSupply is not null)
         .Transform(sb => sb.ProductionRunSupply!)
         .Publish();

      // The 25 is DynamicData's reset threshold: a change set larger than that resets the bound
      // collection instead of applying each change.
      _disposables.Add(productionRunSuppliesConnectable.Bind(out _productionRunSupplies, 25).Subscribe());

      // The AutoRefresh calls make the filter re-run when a supply's status or IsNext changes; a
      // supply is active only when it is not next and its status code is "active".
      _disposables.Add(
         productionRunSuppliesConnectable
            .AutoRefresh(s => s.ProductionRunSupplyStatus)
            .AutoRefresh(s => s.IsNext)
            .Filter(s => s.IsNext == false && s.ProductionRunSupplyStatus?.Code == "active")
            .Bind(out _activeProductionRunSupplies)
            .Subscribe()
      );

      // The AutoRefresh before MergeMany refreshes a product when its batch list property changes;
      // the one after it re-runs the filter when a batch's ProductionBatchId changes, so
      // reassigned batches enter or leave this view.
      var productionRunProductBatchesConnectable = ProductionRun.ProductionRunProducts.ToObservableChangeSet()
         .AutoRefresh(s => s.ProductionRunProductBatches)
         .MergeMany(s => s.ProductionRunProductBatches.ToObservableChangeSet())
         .AutoRefresh(s => s.ProductionBatchId)
         .Filter(sb => sb.ProductionBatchId == Id)
         .Publish();

      // Projects each matching product batch to its parent product; the AutoRefresh lets a batch
      // pass the filter once its ProductionRunProduct is set.
      var productionRunProductsConnectable = productionRunProductBatchesConnectable
         .AutoRefresh(b => b.ProductionRunProduct)
         .Filter(sb => sb.ProductionRunProduct is not null)
         .Transform(sb => sb.ProductionRunProduct!).Publish();

      // Refreshing on Quantity and ReportedQuantity keeps the output and total flags current; each
      // change set raises all three computed properties.
      _disposables.Add(
         productionRunProductBatchesConnectable
            .AutoRefresh(b => b.Quantity)
            .AutoRefresh(b => b.ReportedQuantity)
            .Bind(out _productionRunProductBatches)
            .Subscribe(x =>
            {
               OnPropertyChanged(nameof(HasAnyProductionRunProductBatchWithOutput));
               OnPropertyChanged(nameof(CanChangeTradeLotCode));
               OnPropertyChanged(nameof(TotalQuantityProduced));
            })
      );

      _disposables.Add(
         productionRunProductsConnectable
            .Bind(out _productionRunProducts, 25)
            .Subscribe()
      );

      // A product with a null ProductionState is kept, because null is not equal to "finished".
      _disposables.Add(
         productionRunProductsConnectable
            .AutoRefresh(s => s.ProductionState)
            .Filter(s => s.ProductionState?.Code != "finished")
            .Bind(out _activeProductionRunProducts, 25)
            .Subscribe()
      );

      // The published streams are connected only after every downstream Bind has subscribed, and
      // each derived stream before its source; connecting earlier would push the initial items
      // before the bound collections exist, leaving them empty until the next change.
      _disposables.Add(productionRunSuppliesConnectable.Connect());
      _disposables.Add(productionRunSupplyBatchesConnectable.Connect());
      _disposables.Add(productionRunProductsConnectable.Connect());
      _disposables.Add(productionRunProductBatchesConnectable.Connect());
   }

   /// <summary>
   /// A batch stays open until an end time is set.
   /// </summary>
   public bool IsActive => EndDateTime is null;

   /// <summary>
   /// Returns true when any of the three supply parameters differs; for example, a lay date of the
   /// first versus the second of a month gives true. EggProducerSite is read without a null check,
   /// so the supply must have one.
   /// </summary>
   public bool HasDifferentSupplyParametersThan(ProductionRunSupplyModel nextSupply)
   {
      // A supply with no production system gives a null Id here, which differs from any set
      // EggProductionSystemId.
      if (EggProductionSystemId != nextSupply.EggProductionSystem?.Id ||
          LayDate != nextSupply.LayDate ||
          EggProducerCode != nextSupply.EggProducerSite.Code)
      {
         return true;
      }

      return false;
   }

   /// <summary>
   /// Returns true only when three things all hold: there is an active supply, this batch already
   /// has output on the product or supply side, and the next supply's parameters differ. With no
   /// active supplies, or no output yet, the next supply continues this batch.
   /// </summary>
   public bool MustStartNewBatchFor(ProductionRunSupplyModel nextSupply)
   {
      if (ActiveProductionRunSupplies.Any())
      {
         // Before any output is recorded, differing parameters alone do not force a new batch.
         if (HasAnyProductionRunProductBatchWithOutput || HasAnyProductionRunSupplyBatchWithOutput)
         {
            if (HasDifferentSupplyParametersThan(nextSupply))
            {
               return true;
            }

            return false;
         }
      }

      return false;
   }
}
