/*
 * Joins a production run to a production order document; unlike most entities here, both keys are
 * non-nullable Guids.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class ProductionRunProductionOrder : BaseDbEntity
{
    public Guid ProductionRunId { get; set; }

    public Guid ProductionOrderId { get; set; }

    public Document? ProductionOrder { get; set; }
}
