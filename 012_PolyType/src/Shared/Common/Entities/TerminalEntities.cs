/*
 * Terminal entity with an optional PosId; PolyType generates its shape from [GenerateShape].
 */
using PolyType;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class Terminal : BaseDbEntity
{
    public Guid? PosId { get; set; }
}
