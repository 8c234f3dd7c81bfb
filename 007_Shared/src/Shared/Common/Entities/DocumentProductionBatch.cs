/*
 * Links a document to a production batch and carries a decimal Quantity on that link, so one
 * document can be tied to many batches with an amount for each.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class DocumentProductionBatch : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? DocumentId { get; set; }
        public Guid? ProductionBatchId { get; set; }
        public decimal Quantity { get; set; }
        #endregion
        #region Navigation Properties
        public Document? Document { get; set; }
        public ProductionBatch? ProductionBatch { get; set; }
        #endregion
    }
}
