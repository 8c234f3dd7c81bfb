using System.Collections.Immutable;
using Shared.Common.ValueObjects;

namespace Shared.Common.Dtos;

/// <summary>
/// State of the egg entry terminal for persistence.
/// </summary>
public class EggEntryTerminalState
{
    /// <summary>
    /// Starts as an empty list rather than null.
    /// </summary>
    public List<StockLevel> SelectedStockLevels { get; set; } 
        = new List<StockLevel>();
}
