/*
 * Configures one grading machine. It sets the machine number, track and lane counts, import and
 * export paths, and the packing center location. It also lists related records: its laying houses,
 * its equipment, its own product list with mappings to system products, and its virtual locations.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGrader : BaseDbEntity {
        #region Foreign Key Ids
        /// <summary>
        /// MachineNumber is an unsigned 64-bit value, so it cannot hold a negative number.
        /// </summary>
        public ulong MachineNumber { get; set; }
        public bool HasAccumulator { get; set; }
        public int NumTracks { get; set; }
        /// <summary>
        /// NumLanes below adds these two counts on every read; for example, 6 grader lanes and 2
        /// manual lanes give 8.
        /// </summary>
        public int NumEggGraderLanes { get; set; }
        public int NumManualLanes { get; set; }
        public Guid? EggGraderTypeId { get; set; }
        public Guid? PackingCenterLocationId { get; set; }
        #endregion
        #region Denormalized Properties
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string ImportPath { get; set; } = string.Empty;
        public string ExportPath { get; set; } = string.Empty;
        /// <summary>
        /// Kept as one raw string, and this class neither parses nor checks it.
        /// </summary>
        public string TrackGroupLaneMappingStr { get; set; } = string.Empty;
        /// <summary>
        /// This is a calculated field, so it is not persisted in the database. It is calculated by the application layer when needed.
        /// </summary>
        [NotMapped]
        public int NumLanes => NumEggGraderLanes + NumManualLanes;
        #endregion
        #region Navigation Properties
        public EggGraderType? EggGraderType { get; set; }
        public Location? PackingCenterLocation { get; set; }
        /// <summary>
        /// VirtualLocations and LayingHouses both lead to locations, but laying houses go through
        /// the EggGraderLayingHouse join row while virtual locations are listed directly.
        /// </summary>
        public List<Location>? VirtualLocations { get; set; }
        public List<EggGraderLayingHouse>? LayingHouses { get; set; }
        public List<EggGraderEquipment>? EggGraderEquipments { get; set; }
        public List<EggGraderProduct>? EggGraderProducts { get; set; }
        public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }
        #endregion
    }
}
