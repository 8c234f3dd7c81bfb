/*
 * Represents a handling unit such as a packed unit. It carries its type, series, date, counter,
 * pack specification and identifier scheme, along with the identifier text and the products it
 * contains.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class HandlingUnit : BaseDbEntity {
        public Guid? HandlingUnitTypeId { get; set; }
        public Guid? SeriesId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Counter is a plain int, and nothing in this class increments it or builds it into
        /// HandlingUnitIdentifier.
        /// </summary>
        public int Counter { get; set; }
        public Guid? PackSpecId { get; set; }
        /// <summary>
        /// The scheme is stored as an enum value, and this class does not apply it when filling
        /// HandlingUnitIdentifier.
        /// </summary>
        public HandlingUnitIdentifierScheme HandlingUnitIdentifierScheme { get; set; }
        /// <summary>
        /// SeriesCode and LocationCode are text copies kept on the row, next to the SeriesId key.
        /// </summary>
        public string SeriesCode { get; set; } = string.Empty;
        public string LocationCode { get; set; } = string.Empty;
        public string HandlingUnitIdentifier { get; set; } = string.Empty;
        public HandlingUnitType? HandlingUnitType { get; set; }
        public Series? Series { get; set; }
        public PackSpec? PackSpec { get; set; }
        public List<HandlingUnitProduct>? HandlingUnitProducts { get; set; }
    }
}
