/*
 * Entity a stock movement can optionally reference, holding one packaging ID.
 */
using Data.Entities.Base;

namespace Shared.Common.Entities;

public class HandlingUnit : CompanyBaseEntity
{
    public Guid PackagingId { get; set; }
}
