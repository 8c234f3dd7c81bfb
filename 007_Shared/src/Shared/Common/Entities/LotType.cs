/*
 * Lot type that carries only a free-text description.
 */
namespace Shared.Common.Entities;

public class LotType : IAdHocType
{
    public string Description { get; set; }
}
