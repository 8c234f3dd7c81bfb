/*
 * Coded, named packaging material kind, active by default; Code and Name start unset.
 */
using PolyType;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class PackagingMaterialType : BaseDbEntity
{
    public string Code { get; set; } = null!;
    public string Name { get; set; } = null!;
    public bool IsActive { get; set; } = true;
}
