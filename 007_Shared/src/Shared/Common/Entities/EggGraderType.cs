/*
 * Lists grader machine types by code, name and description. Two of them have fixed codes and Ids.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderType : BaseDbEntity {
        /// <summary>
        /// Each fixed Id pairs with the code constant of the same stem.
        /// </summary>
        public const string MobaCode = "moba";
        public const string SanovoCode = "sanovo";
        public static readonly Guid MobaId = new Guid("FEA8F5CC-C27B-4EA9-8A86-68D7ED0812E9");
        public static readonly Guid SanovoId = new Guid("41070634-B4F1-4E30-B654-34FF5CC9A9AA");
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }
}
