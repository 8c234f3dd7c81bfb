/*
 * Logs one status transition of a document: the old and new status, when it happened, and which
 * user made it. Each change is its own row.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {

    public class DocumentStatusChange : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? DocumentId { get; set; }
        public Guid? OldDocumentStatusId { get; set; }
        public Guid? NewDocumentStatusId { get; set; }
        /// <summary>
        /// ChangedAt is not nullable, so a row built without it holds DateTime.MinValue.
        /// </summary>
        public DateTime ChangedAt { get; set; }
        /// <summary>
        /// Only the Guid of the user is kept, and this class has no navigation to a user.
        /// </summary>
        public Guid? ChangedByUserId { get; set; }
        #endregion
        #region Navigation Properties
        public DocumentStatus? OldDocumentStatus { get; set; }
        public DocumentStatus? NewDocumentStatus { get; set; }
        #endregion
    }
}
