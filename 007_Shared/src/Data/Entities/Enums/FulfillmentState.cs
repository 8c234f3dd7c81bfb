namespace Data.Entities.Enums;

/// <summary>
/// How far the lines of an order have been shipped. Completed is the same value as Complete.
/// </summary>
public enum FulfillmentState
{
    NiD,
    NotShipped,
    Partial,
    Complete,
    Completed = Complete
}
