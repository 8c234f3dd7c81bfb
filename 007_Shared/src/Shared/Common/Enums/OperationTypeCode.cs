/*
 * Nine operation kinds; Incoming is zero, the default when unset.
 */
namespace Shared.Common.Enums;

public enum OperationTypeCode
{
    Incoming,
    Outgoing,
    Internal,
    External,
    Hatchery,
    Adjustment,
    Production,
    ProductionIn,
    ProductionOut
}
