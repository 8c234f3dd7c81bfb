/*
 * Describes an egg producer site. It holds a producer type stored as an enum code, an optional
 * production system and supplier, codes, and the locations that belong to it. Two read-only
 * helpers are derived from this data on each access.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggProducerSite : BaseDbEntity {
        #region Foreign Key Ids
        /// <summary>
        /// Only the enum code is stored; EggProducerType below turns it into the richer object.
        /// </summary>
        public EggProducerTypeCode EggProducerTypeCode { get; set; }
        public Guid? EggProductionSystemId { get; set; }
        public Guid? SupplierId { get; set; }
        public bool IsActive { get; set; }
        #endregion
        #region Denormalized Properties
        public string Code { get; set; } = string.Empty;
        public string AltCode { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public EggProductionSystem? EggProductionSystem { get; set; }
        public Supplier? Supplier { get; set; }
        public List<Location>? Locations { get; set; }
        #endregion
        #region Computed Properties
        /// <summary>
        /// Calls EggProducerType.FromCode on every read, so the result always follows the current
        /// code.
        /// </summary>
        public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
        /// <summary>
        /// A null Locations gives string.Empty; otherwise the names are joined with ", ". For
        /// example, houses "H1" and "H2" give "H1, H2", and an empty list also gives an empty
        /// string.
        /// </summary>
        public string LocationsStr => Locations == null ? string.Empty : string.Join(", ", Locations.Select(l => l.Name));
        #endregion
    }
}
