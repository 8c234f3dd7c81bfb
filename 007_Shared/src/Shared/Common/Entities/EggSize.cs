/*
 * Describes an egg size by code, name, description and a weight range, and can list the products
 * of that size.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggSize : BaseDbEntity {
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Built on each read; for example, Code "L" and Name "Large" give "L - Large".
        /// </summary>
        public string Label => $"{Code} - {Name}";
        public decimal MinWeight { get; set; }
        /// <summary>
        /// MaxWeight is nullable while MinWeight is not, so a size can have a lower bound and no
        /// upper one.
        /// </summary>
        public decimal? MaxWeight { get; set; }
        public List<Product> Products { get; set; }
    }
    }
