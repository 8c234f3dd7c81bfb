using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>
/// Represents the content of a handling unit, including products and packaging materials.
/// </summary>
public class HandlingUnitContent
{
    /// <summary>
    /// Gets or sets the list of products contained in the handling unit.
    /// </summary>
    public required List<Product> Products { get; set; }

    /// <summary>
    /// Gets or sets the list of packaging materials used for the handling unit.
    /// </summary>
    public required List<Product> PackagingMaterials { get; set; }
}
