using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// Represents packaging material stock information for stock planning purposes.
/// </summary>
public class PackagingMaterialStockModel
{
    /// <summary>
    /// Gets or initializes the packaging product.
    /// </summary>
    public required Product Product { get; init; }

    /// <summary>
    /// Gets or initializes the UOM of the packaging product.
    /// </summary>
    public required UOM UOM { get; init; }

    /// <summary>
    /// Gets or initializes the required quantity of this packaging material.
    /// </summary>
    public required decimal RequiredQuantity { get; init; }

    /// <summary>
    /// Gets or sets the available stock quantity of this packaging material.
    /// </summary>
    public required decimal AvailableQuantity { get; set; }

    /// <summary>
    /// Gets the display color based on stock availability.
    /// Returns CSS-compatible color string (e.g., hex code).
    /// </summary>
    public string Color => AvailableQuantity >= RequiredQuantity 
        ? "#dcffdc" // Light green - sufficient stock
        : "#ffcccc"; // Light red - insufficient stock
}
