/*
 * Joins a document type to one status it may take. It holds per-pair flags for whether the status
 * is initial or final, whether the document can be edited or canceled in it, and which stock and
 * movement directions it triggers.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;
namespace Shared.Common.Entities {
    public class DocumentTypeDocumentStatusMapping : BaseDbEntity {
        #region Foreign Key Ids
        /// <summary>
        /// Only DocumentStatus has a navigation here; the type side is reached through
        /// DocumentTypeId or from DocumentType.DocumentTypeDocumentStatusMappings.
        /// </summary>
        public Guid? DocumentTypeId { get; set; }
        public Guid? DocumentStatusId { get; set; }
        #endregion
        #region Properties
        public bool IsInitial { get; set; }
        public bool IsFinal { get; set; }
        public bool AllowEdit { get; set; }
        public bool MovesStockOut { get; set; }
        public bool MovesStockIn { get; set; }
        public bool MovesOutgoing { get; set; }
        public bool MovesIncoming { get; set; }
        public bool CanBeCanceled { get; set; }
        public bool CanBeSelected { get; set; }
        /// <summary>
        /// SortOrder is a plain int that orders a type's statuses; it has no uniqueness rule in
        /// this class.
        /// </summary>
        public int SortOrder { get; set; }
        #endregion
        #region Navigation Properties
        public DocumentStatus? DocumentStatus { get; set; }
        #endregion
    }
}
