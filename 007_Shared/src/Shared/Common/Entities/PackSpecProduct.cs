/*
 * Holds a product's quantity within a pack spec, without the BaseDbEntity fields, and with a
 * non-null PackSpec navigation.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class PackSpecProduct
{
    public Guid PackSpecId { get; set; }
    public Guid ProductId { get; set; }
    public int Quantity { get; set; }
	public PackSpec PackSpec { get; set; } = null!;
}
