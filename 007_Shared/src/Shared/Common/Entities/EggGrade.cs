/*
 * Describes an egg grade by code, name and description. Grades A and B have fixed codes and Ids,
 * and each grade can list the products that carry it.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGrade : BaseDbEntity {
        /// <summary>
        /// Unlike the other classes in this namespace, these constants are named by the code value
        /// itself rather than with a Code suffix.
        /// </summary>
        public const string A = "A";
        public const string B = "B";
        public static readonly Guid AId = new Guid("00810BEA-164E-4F81-AB39-ACE600A7876A");
        public static readonly Guid BId = new Guid("63A469B5-DDC9-4625-BBF2-8183DAC9DD02");
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public List<Product>? Products { get; set; }
    }
}
