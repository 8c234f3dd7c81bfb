/*
 * Join row linking a grader to one laying-house location; several rows give a grader several
 * houses.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderLayingHouse : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? EggGraderId { get; set; }
        public Guid? LocationId { get; set; }
        #endregion
        #region Navigation Properties
        public EggGrader? EggGrader { get; set; }
        public Location? Location { get; set; }
        #endregion
    }
}
