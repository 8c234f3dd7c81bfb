using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a trade lot used for traceability and grouping in the egg industry.
/// Stores the original producer type code.
/// </summary>
public class TradeLot : BaseDbEntity
{
    #region Properties

    public string Code { get; set; } = string.Empty;

    public DateTime ProductionDate { get; set; }

    /// <summary>
    /// Only the code is stored. EggProducerType below is rebuilt from it with FromCode on every
    /// read, so it always follows this value.
    /// </summary>
    public EggProducerTypeCode EggProducerTypeCode { get; set; }

    // Computed property for easier access to the EggProducerType object
    public EggProducerType EggProducerType
        => EggProducerType.FromCode(EggProducerTypeCode);

    #endregion Properties
}
