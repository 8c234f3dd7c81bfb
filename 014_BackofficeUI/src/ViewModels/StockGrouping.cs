namespace Backoffice.UI.ViewModels;

/// <summary>
/// The level at which stock items are grouped in the stock grid.
/// </summary>
public enum StockGroupingLevel
{
    Location = 0,
    Lot = 1,
    Hu = 2,
}

/// <summary>
/// The level at which stock items are grouped in the hierarchical tree view.
/// </summary>
public enum StockGroupingLevel2
{
    Location = 0,
    Lot = 1,
    Hu = 2,
}

/// <summary>
/// The kind of a node in the hierarchical stock tree.
/// </summary>
public enum StockNodeKind
{
    /// <summary>
    /// Product is the root kind; it has no matching grouping level.
    /// </summary>
    Product = 0,
    Location = 1,
    Lot = 2,
    Hu = 3,
}
