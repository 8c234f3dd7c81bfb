using System.ComponentModel.DataAnnotations;
using PolyType;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a supply request for a batch into a production run and tracks
/// material movements such as cracking, drying and returns.
/// </summary>
[GenerateShape]
public partial class ProductionRunSupply : EditableDbEntity
{
    /// <summary>
    /// Identifier of the production run that requested the supply.
    /// </summary>
    [Required]
    public Guid ProductionRunId { get; set; }

    /// <summary>
    /// Identifier of the batch that should be delivered to the run.
    /// </summary>
    [Required]
    public Guid ProductionBatchId { get; set; }

    /// <summary>
    /// Identifier of the current status in the configured workflow.
    /// </summary>
    [Required]
    public Guid StatusId { get; set; }

    /// <summary>
     /// Quantity of material that should be delivered to the run.
     /// </summary>
    [Required]
    public decimal OrderedQuantity { get; set; }

    /// <summary>
     /// Quantity that has been delivered to the run.
     /// </summary>
    [Range(0, double.MaxValue)]
    [Required]
    public decimal SuppliedQuantity { get; set; }

	/// <summary>
	/// Quantity that has been cracked for this supply.
	/// </summary>
    [Range(0, double.MaxValue)]
    [Required]
        public decimal CrackedQuantity { get; set; }

        /// <summary>
        /// Quantity that has been processed through drying.
        /// </summary>
        [Range(0, double.MaxValue)]
        [Required]
        public decimal DriedQuantity { get; set; }

        /// <summary>
        /// Additional notes about the supply.
        /// </summary>
        public string? Notes { get; set; }
}
