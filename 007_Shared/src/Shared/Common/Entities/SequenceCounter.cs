/*
 * Counter row that keeps a next number per scope. SequenceScopeTypeCode and ScopeKey name the
 * scope, NextNumber holds the next value, and ConcurrencyVersion provides the member that
 * IHasConcurrencyVersion requires.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class SequenceCounter : BaseDbEntity, IHasConcurrencyVersion
{
    public SequenceScopeTypeCode SequenceScopeTypeCode { get; set; }
    public string ScopeKey { get; set; } = string.Empty;
    /// <summary>
    /// ScopeKeyHash starts as an empty array, not null; the optional fields below can carry the
    /// scope's dates, locations, series, prefix and extension digit.
    /// </summary>
    public byte[] ScopeKeyHash { get; set; } = [];
    public DateTime? ProductionDate { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public DateTime? Date { get; set; }
    public string? Gs1CompanyPrefix { get; set; }
    public int? ExtensionDigit { get; set; }
    public long NextNumber { get; set; }
    public int ConcurrencyVersion { get; set; }

    public Series? Series { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public Location? DestinationLocation { get; set; }
}
