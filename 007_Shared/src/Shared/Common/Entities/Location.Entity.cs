namespace Shared.Common.Entities;

/// <summary>
/// A node of the location tree (warehouse, bin, packing centre, laying house, grader track, ...).
/// The fixed ids name the system locations and must match the seeded rows.
/// </summary>
public class Location : BaseDbEntity
{
    public static readonly Guid ProductionId = new("8D0B7C3E-2A4F-4B19-8E6D-5C7A9F1B2E01");
    public static readonly Guid InTransitId = new("8D0B7C3E-2A4F-4B19-8E6D-5C7A9F1B2E02");
    public static readonly Guid BreakageLossId = new("8D0B7C3E-2A4F-4B19-8E6D-5C7A9F1B2E03");

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public Guid? ParentId { get; set; }
    public Guid? TypeId { get; set; }
    public bool IsActive { get; set; }
    public bool CanReceiveEggs { get; set; }
    public bool CanStoreFinishedProducts { get; set; }
    public bool CanSupplyProductionComponents { get; set; }
    public Guid? EggProducerSiteId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public string PackingCentreCode { get; set; } = string.Empty;
    public string PackingCentreAltCode { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }
    /// <summary>
    /// Virtual locations (production, in transit, losses) hold stock only on paper.
    /// </summary>
    public bool IsVirtual { get; set; }
    public bool IsProduction { get; set; }
    public bool IsTransit { get; set; }
    public string Gln { get; set; } = string.Empty;
    /// <summary>
    /// Set for the location of one grader track; grader and track number are unique together.
    /// </summary>
    public Guid? EggGraderId { get; set; }
    public int? EggGraderTrackNum { get; set; }

    public Location? Parent { get; set; }
    public LocationType? Type { get; set; }
    public EggProducerSite? EggProducerSite { get; set; }
    public Country? Country { get; set; }
    public List<Location>? Children { get; set; }
    public List<Terminal>? Terminals { get; set; }
}
