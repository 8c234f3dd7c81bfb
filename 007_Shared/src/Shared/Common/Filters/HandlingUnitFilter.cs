/*
 * Carries handling-unit filter criteria: an optional series id and two search strings.
 */
using System;

namespace Shared.Common.Filters
{
    public class HandlingUnitFilter : IEntityFilter
    {
        public Guid? SeriesId { get; set; }
        /// <summary>
        /// Despite the non-nullable type, default! leaves this string null until it is set.
        /// </summary>
        public string HandlingUnitIdentifier { get; set; } = default!;
        public string LabelCodeSearch { get; set; } = default!;
    }
}
