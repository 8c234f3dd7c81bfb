/*
 * Names one piece of equipment on a grader, sets the track it sits on, and lists the consumables
 * it uses.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderEquipment : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? EggGraderId { get; set; }
        /// <summary>
        /// The track is a plain int, and nothing here checks it against the grader's NumTracks.
        /// </summary>
        public int EggGraderTrack { get; set; }
        #endregion
        #region Denormalized Properties
        public string Name { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public EggGrader? EggGrader { get; set; }
        public List<EggGraderEquipmentConsumable>? EggGraderEquipmentConsumables { get; set; }
        #endregion
    }
}
