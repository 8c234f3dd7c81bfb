using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

/// <summary>
///  Represents the origin of eggs.
/// </summary>
public class EggOrigin
{
    /// <summary>
    ///  Gets or initializes the egg producer site.
    /// </summary>
    public required EggProducerSite EggProducerSite { get; init; }

    /// <summary>
    ///  Gets or initializes the location.
    /// </summary>
    public required Location Location { get; init; }

    /// <summary>
    ///  Gets or initializes the supplier.
    /// </summary>
    public required Supplier Supplier { get; init; }
    
    /// <summary>
    ///  Gets the name of the supplier.
    /// </summary>
    public string SupplierName => (EggProducerSite.EggProducerTypeCode == default ? Location?.Name : Supplier?.Name) ?? string.Empty;

    /// <summary>
    ///  Gets the description of the egg origin.
    /// </summary>
    public string Description => $"{SupplierName}, {Code}";

    /// <summary>
    ///  Gets the egg producer type.
    /// </summary>
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);

    /// <summary>
    ///  Gets the code of the egg producer site.
    /// </summary>
    public string Code => EggProducerSite.Code;

    /// <summary>
    ///  Gets the egg production system.
    /// </summary>
    public EggProductionSystem EggProductionSystem => EggProducerSite.EggProductionSystem;

    /// <summary>
    ///  Gets the egg producer type code.
    /// </summary>
    public EggProducerTypeCode EggProducerTypeCode => EggProducerSite.EggProducerTypeCode;
}
