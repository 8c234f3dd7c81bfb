/*
 * Maps a grader's own product to a system Product for a given grader.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderProductMapping : BaseDbEntity {
        #region Foreign Key Ids
        /// <summary>
        /// EggGraderId is held here as well as on the referenced EggGraderProduct, and nothing in
        /// this class checks that the two agree.
        /// </summary>
        public Guid? EggGraderId { get; set; }
        public Guid? EggGraderProductId { get; set; }
        public Guid? ProductId { get; set; }
        #endregion
        #region Navigation Properties
        public EggGrader? EggGrader { get; set; }
        public EggGraderProduct? EggGraderProduct { get; set; }
        public Product? Product { get; set; }
        #endregion
    }
}
