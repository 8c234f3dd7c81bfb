/*
 * Wraps a batch entity for binding: properties read and write the entity, its boxes become child
 * models pointing back here, and the production batch is looked up by id through the parent run.
 */
using Shared.Common.Entities;
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

public class ProductionRunProductBatchModel : BaseEntityModel<ProductionRunProductBatch>
{
    public ProductionRunProductModel ProductionRunProduct { get; private set; }

    public ObservableCollection<ProductionRunBoxModel> ProductionRunBoxes { get; } = [];

    public ProductionRunProductBatchModel(ProductionRunProductBatch productionRunProductBatch, ProductionRunProductModel productionRunProductModel) : base(productionRunProductBatch)
    {
        ProductionRunProduct = productionRunProductModel;
        // A missing box list is replaced with an empty one, so syncing yields an empty collection
        // instead of failing on null.
        productionRunProductBatch.ProductionRunBoxes ??= [];
        SyncCollection(productionRunProductBatch.ProductionRunBoxes, ProductionRunBoxes, e => new ProductionRunBoxModel(e, this));
    }

    public Guid? Id => _entity.Id;

    public Guid? ProductionRunProductId { get => _entity.ProductionRunProductId; set => SetProperty(_entity.ProductionRunProductId, value, _entity, (u, n) => u.ProductionRunProductId = n); }

    public Guid? ProductionBatchId { get => _entity.ProductionBatchId; private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n); }

    public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n); }

    public decimal ReportedQuantity { get => _entity.ReportedQuantity; set => SetProperty(_entity.ReportedQuantity, value, _entity, (u, n) => u.ReportedQuantity = n); }

    /// <summary>
    /// Returns null while no batch id is set; otherwise First throws if the parent run's batches
    /// hold no matching id.
    /// </summary>
    public ProductionBatchModel ProductionBatch => ProductionBatchId.HasValue ? ProductionRunProduct.ProductionRun.ProductionBatches.First(pb => pb.Id == ProductionBatchId) : null;
}
