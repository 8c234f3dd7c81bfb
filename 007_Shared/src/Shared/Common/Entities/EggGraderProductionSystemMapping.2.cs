/*
 * Ties a grader to an egg production system and stores the string the grader uses for that system.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderProductionSystemMapping : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? EggGraderId { get; set; }
        public Guid? EggProductionSystemId { get; set; }
        #endregion
        #region Denormalized Properties
        /// <summary>
        /// EggGraderStringId holds the grader-side text for the production system, kept separate
        /// from the Guid keys.
        /// </summary>
        public string EggGraderStringId { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public EggGrader? EggGrader { get; set; }
        public EggProductionSystem? EggProductionSystem { get; set; }
        #endregion
    }
}
