/*
 * Describes a zone as either manual, with no number and no tracks, or a numbered grader zone that
 * must have at least one track. Lanes are stored as given in both cases, and the private
 * constructor forces creation through the two factories.
 */
using System.Collections.Generic;

namespace Shared.Common.ValueObjects;

public sealed record EggGraderZone
{
    public int? ZoneNum { get; }
    public bool IsManual { get; }
    public List<int> Tracks { get; }
    public List<int> Lanes { get; }

    private EggGraderZone(int? zoneNum, bool isManual, List<int> lanes, List<int> tracks)
    {
        ZoneNum = zoneNum;
        IsManual = isManual;
        Lanes = lanes;
        Tracks = tracks;
    }

    public static EggGraderZone Manual(List<int> lanes) => new(null, true, lanes, new List<int>());
    
    public static EggGraderZone EggGrader(int zoneNum, List<int> lanes, List<int> tracks)
    {
        if (tracks.Count == 0) throw new System.ArgumentException("Non-manual zone must have at least one track.", nameof(tracks));
        return new EggGraderZone(zoneNum, false, lanes, tracks);
    }

    /// <summary>
    /// Joins the track numbers, so tracks [1, 2] give "1, 2"; manual zones show "Manual".
    /// </summary>
    public string Description => !IsManual ? string.Join(", ", Tracks) : "Manual";
}
