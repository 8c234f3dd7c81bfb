/*
 * Holds the zone, track and lane numbers of one lane group and renders them as display text.
 */
namespace Shared.Common.ValueObjects;

public sealed record LaneGroup (
    IReadOnlyList<int> Zones,
    IReadOnlyList<int> Tracks,
    IReadOnlyList<int> Lanes)
{    
    public string TracksText
        => "[" + string.Join(",", Tracks) + "]";
    public string ZonesText
        => "[" + string.Join(",", Zones) + "]";
    /// <summary>
    /// Only lanes are sorted. Tracks [2,1] with Lanes [5,3] gives "[2,1] - 3,5".
    /// </summary>
    public string LanesText
        => string.Join(",", Lanes.OrderBy(x => x));
    public string TrackDisplayText
        => $"{TracksText} - {LanesText}";
    public string ZoneDisplayText
        => $"{ZonesText} - {LanesText}";
}
