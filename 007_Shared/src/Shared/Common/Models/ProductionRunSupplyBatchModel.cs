/*
 * Wraps a production run supply batch entity for binding. Quantity, confirmation and id setters
 * write through SetProperty into the wrapped entity, while the two UOM fields are held only on
 * this model. The production batch is not stored; it is looked up by id among the batches of the
 * parent supply's production run.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using System;
using System.Linq;

namespace Shared.Common.Models;

public partial class ProductionRunSupplyBatchModel : BaseEntityModel<Shared.Common.Entities.ProductionRunSupplyBatch>
{
    /// <summary>
    /// Generated as an observable property on the model only; nothing here copies it into the
    /// entity.
    /// </summary>
    [ObservableProperty]
    private Shared.Common.Entities.UOM dirtyUOM;

    [ObservableProperty]
    private Shared.Common.Entities.UOM crackedUOM;

    public ProductionRunSupplyModel ProductionRunSupply { get; private set; }

    public ProductionRunSupplyBatchModel(Shared.Common.Entities.ProductionRunSupplyBatch productionRunSupplyBatch, ProductionRunSupplyModel productionRunSupplyModel) : base(productionRunSupplyBatch)
    {
        ProductionRunSupply = productionRunSupplyModel;
    }

    public Guid? Id
    {
        get => _entity.Id;
    }

    public Guid? ProductionRunSupplyId
    {
        get => _entity.ProductionRunSupplyId;
        // SetProperty compares against the entity's current value and writes through the lambda.
        set => SetProperty(_entity.ProductionRunSupplyId, value, _entity, (u, n) => u.ProductionRunSupplyId = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        // Private setter, so only this class can change the batch link.
        private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
    }

    public bool IsConfirmed
    {
        get => _entity.IsConfirmed;
        set => SetProperty(_entity.IsConfirmed, value, _entity, (u, n) => u.IsConfirmed = n);
    }

    public decimal DirtyQuantity
    {
        get => _entity.DirtyQuantity;
        set => SetProperty(_entity.DirtyQuantity, value, _entity, (u, n) => u.DirtyQuantity = n);
    }

    public decimal CrackedQuantity
    {
        get => _entity.CrackedQuantity;
        set => SetProperty(_entity.CrackedQuantity, value, _entity, (u, n) => u.CrackedQuantity = n);
    }

    public ProductionBatchModel ProductionBatch
    {
        // Returns null when no batch id is set or when no batch in the run has that id.
        get => ProductionBatchId.HasValue ? ProductionRunSupply.ProductionRun.ProductionBatches.FirstOrDefault(pb => pb.Id == ProductionBatchId) : null;
    }
}
