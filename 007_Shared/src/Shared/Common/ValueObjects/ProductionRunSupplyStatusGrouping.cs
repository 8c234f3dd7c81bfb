namespace Shared.Common.ValueObjects;

/// <summary>
/// Group of a production run supply status, derived from its code (see ProductionRunSupplyStatus.Grouping).
/// </summary>
public enum ProductionRunSupplyStatusGrouping
{
    Waiting,
    Active
}
