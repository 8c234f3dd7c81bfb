/*
 * Wraps a DocumentProductionBatch entity so its fields can be read and written through the model,
 * and each write goes through the inherited SetProperty with a lambda that assigns the entity
 * field. The foreign-key Ids have private setters and follow the Document and ProductionBatch
 * setters, which assign the navigation object first and then copy its Id.
 */
using DynamicData.Kernel;
using Microsoft.Extensions.Logging;
using PolyType;
using Shared.Common.Entities;
using System;

namespace Shared.Common.Models;

public class DocumentProductionBatchModel : BaseEntityModel<DocumentProductionBatch, DocumentProductionBatchModel>,
              IFactory<DocumentProductionBatch, DocumentProductionBatchModel>
{
    public DocumentProductionBatchModel() : this(new())
    { }

    public DocumentProductionBatchModel(DocumentProductionBatch productionBatch) : base(productionBatch)
    {
    }

    public static DocumentProductionBatchModel New(DocumentProductionBatch e) => new(e);

    public Guid? Id => _entity.Id;


    public Guid? DocumentId
    {
        get => _entity.DocumentId;
        // Private, so this Id can only change together with the Document navigation below.
        private set => SetProperty(_entity.DocumentId, value, _entity, (u, n) => u.DocumentId = n);
    }

    public Guid? ProductionBatchId
    {
        get => _entity.ProductionBatchId;
        private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
    }
    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }
    public Document Document
    {
        get => _entity.Document;
        set
        {
            SetProperty(_entity.Document, value, _entity, (u, n) => u.Document = n);

            // Copies the new document's Id, or null when the document is cleared, after the
            // navigation has been assigned.
            DocumentId = value?.Id;
        }
    }
    public ProductionBatch ProductionBatch
    {
        get => _entity.ProductionBatch;
        set
        {
            SetProperty(_entity.ProductionBatch, value, _entity, (u, n) => u.ProductionBatch = n);
            ProductionBatchId = value?.Id;
        }
    }

}
