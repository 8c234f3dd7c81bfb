using System.ComponentModel.DataAnnotations;
using PolyType;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class ProductionRunSupplyBatch : EditableDbEntity
{
	/// <summary>
	/// Identifier of the production run supply that requested the batch.
	/// </summary>
	public Guid? ProductionRunSupplyId { get; set; }

	/// <summary>
	/// Identifier of the production batch storing the requested material.
	/// </summary>
	public Guid? ProductionBatchId { get; set; }

	/// <summary>
	/// Indicates whether the batch has been confirmed by the supplier.
	/// </summary>
	public bool IsConfirmed { get; set; }

        /// <summary>
        /// Quantity that must be dried before subsequent processing.
        /// </summary>
        [Range(0, double.MaxValue, ErrorMessage = "Dirty quantity must be non-negative.")]
        [Required]
        public decimal DirtyQuantity { get; set; }

        /// <summary>
        /// Quantity that has already been cracked for processing.
        /// </summary>
        [Range(0, double.MaxValue, ErrorMessage = "Cracked quantity must be non-negative.")]
        [Required]
        public decimal CrackedQuantity { get; set; }
}
