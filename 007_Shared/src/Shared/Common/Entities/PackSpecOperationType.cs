/*
 * Ties a pack spec to one operation type code and exposes the matching OperationType object built
 * from that code.
 */
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class PackSpecOperationType : BaseDbEntity
{
	public Guid? PackSpecId { get; set; }
	public OperationTypeCode OperationTypeCode { get; set; }
	public PackSpec? PackSpec { get; set; }
	/// <summary>
	/// NotMapped keeps this derived value out of the mapped columns; each read calls
	/// OperationType.FromCode again.
	/// </summary>
	[NotMapped]
	public OperationType OperationType => OperationType.FromCode(OperationTypeCode);
}
