/*
 * Thirty-one line kinds in one flat list; None is first, so it is zero and the default of an unset
 * line.
 */
namespace Shared.Common.Enums;

/// <summary>
/// Kind of a document line; stored by name (see DocumentLineConfiguration).
/// </summary>
public enum DocumentLineType
{
    None,
    Product,
    Item,
    Header,
    Section,
    Comment,
    Note,
    Information,
    Invoice,
    Value,
    Discount,
    Adjustment,
    Breakage,
    NewLine,
    LineOnly,
    Source,
    Component,
    EggInputComponent,
    Consumable,
    Packaging,
    ByProduct,
    /// <summary>
    /// ByProduct and Byproduct are separate members whose names differ only in letter case.
    /// </summary>
    Byproduct,
    PrimaryProduct,
    FinishedProduct,
    Production,
    ProductionOut,
    ProductionBatchByproductOutput,
    OriginProductionBatch,
    ConsumedLot,
    ProducedLot,
    DestinationLot
}
