/*
 * A product as the grader itself names it, with its own code, name and description. It is tied to
 * one grader and mapped to system products through EggGraderProductMapping.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class EggGraderProduct : BaseDbEntity {
        #region Foreign Key Ids
        public Guid? EggGraderId { get; set; }
        #endregion
        #region Denormalized Properties
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public EggGrader? EggGrader { get; set; }
        public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }
        #endregion
    }
}
