/*
 * Shared record fields: nullable id and user references, creation and update timestamps, and a
 * deletion flag.
 */
namespace Shared.Common.Entities;

public class BaseDbEntity
{
	public Guid? Id { get; set; }
	public Guid? CreatedByUserId { get; set; }
	public Guid? UpdatedByUserId { get; set; }
	public DateTime CreatedAt { get; set; }
	public DateTime UpdatedAt { get; set; }
	public bool IsDeleted { get; set; }
}
