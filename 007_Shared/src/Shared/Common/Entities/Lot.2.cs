/*
 * Lot entity that StockMovement uses as both its input lot and its output lot.
 */
using Data.Entities.Base;

namespace Shared.Common.Entities;

public partial class Lot : CompanyBaseEntity
{
    public Guid? ProductId { get; set; }
    public Guid UomId { get; set; }
}
