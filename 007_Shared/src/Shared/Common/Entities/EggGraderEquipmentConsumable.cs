/*
 * Sets how much of one consumable product a piece of grader equipment uses for every thousand
 * eggs. The rate is given in a chosen unit of measure and can be switched off through IsActive.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderEquipmentConsumable : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? EggGraderEquipmentId { get; set; }
        public Guid? ProductId { get; set; }
        public decimal RatePerThousandEggs { get; set; }
        public Guid? UOMId { get; set; }
        /// <summary>
        /// Defaults to true, unlike the IsActive flags on Driver and DocumentType, so a new
        /// consumable is active unless a caller turns it off.
        /// </summary>
        public bool IsActive { get; set; } = true;
        #endregion
        #region Navigation Properties
        public EggGraderEquipment? EggGraderEquipment { get; set; }
        public Product? Product { get; set; }
        public UOM? UOM { get; set; }
        #endregion
    }
}
