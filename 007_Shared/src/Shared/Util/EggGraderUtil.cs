using Shared.Common;
using Shared.Common.Models;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Util;

/// <summary>
/// Static helpers for egg grader records: include paths for loading, and conversion between zone,
/// track and lane numbering.
/// </summary>
public static class EggGraderUtil
{
    /// <summary>
    /// Includes to be used *when fetching* entity for edit operations.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(EggGraderModel.EggGraderEquipments),
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductUoms)}",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.UOM)}",
        nameof(EggGraderModel.EggGraderType),
        nameof(EggGrader.EggGraderProducts),
        nameof(EggGraderModel.EggGraderProductMappings),
        $"{nameof(EggGraderModel.EggGraderProductMappings)}.Product",
        $"{nameof(EggGraderModel.EggGraderProductMappings)}.{nameof(EggGraderProductMapping.EggGraderProduct)}",
        nameof(EggGraderModel.PackingCenterLocation),
        nameof(EggGraderModel.LayingHouses),
        $"{nameof(EggGraderModel.LayingHouses)}.Location"
    ];

    /// <summary>
    /// Includes to be used *when fetching* entity for production run operations.
    /// </summary>
    public static string[] ProductionRunIncludes =>
    [
        nameof(EggGraderModel.EggGraderEquipments),
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.UOM",
        $"{nameof(EggGraderModel.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.UOM)}",
        nameof(EggGraderModel.EggGraderType),
        nameof(EggGraderModel.LayingHouses),
        nameof(EggGraderModel.PackingCenterLocation)
    ];

    /// <summary>
    /// Checks whether zones numbers mapped to the same track lists across two zone-to-track mappings.
    /// </summary>
    public static bool CompareZoneLaneMappings(
        Dictionary<int, List<int>> left, 
        Dictionary<int, List<int>> right)
    {
        // Walks the union of zone keys so a zone present on only one side is still compared, as an
        // empty list on the other side.
        foreach (var zone in left.Keys.Union(right.Keys))
        {
            // A missing key leaves the list null, which is treated the same as an empty list
            // below.
            left.TryGetValue(zone, out var leftList);
            right.TryGetValue(zone, out var rightList);

            // Normalize to HashSet for order-independent comparison
            var leftSet = leftList == null ? [] : new HashSet<int>(leftList);
            // Sets ignore order and duplicates, so [1,2,2] and [2,1] count as equal.
            var rightSet = rightList == null ? [] : new HashSet<int>(rightList);

            if (!leftSet.SetEquals(rightSet))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Parses a semi-colon-separated string of laneNumber slots to a dictionary of zone IDs and the laneNumber lists that map to that zone.
    /// </summary>
    public static Dictionary<int, List<int>> ParseZoneLaneMappings(int numTracks, string? trackGroupLaneMappingStr)
    {
        // Each semicolon-separated segment is one zone in order; a null string yields every zone
        // empty.
        var trackGroupLaneMappings = trackGroupLaneMappingStr?.Split(';') ?? [];
        // Each zone spans two tracks, so an odd track count rounds up: 5 tracks give 3 zones.
        var groupCount = (int)Math.Ceiling((decimal)numTracks / 2m);

        return Enumerable.Range(0, groupCount)
            .ToDictionary(
                i => i + 1, // zone index (1-based)
                i =>
                {
                    // Extra segments beyond the zone count are dropped; missing or blank segments
                    // give an empty lane list.
                    if (i >= trackGroupLaneMappings.Length || string.IsNullOrWhiteSpace(trackGroupLaneMappings[i]))
                    {
                        return [];
                    }

                    // Entries that are not integers are skipped rather than failing, so "1, x,3"
                    // yields [1,3].
                    return trackGroupLaneMappings[i]
                        .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                        .Select(s => int.TryParse(s, out var n) ? (int?)n : null)
                        .Where(n => n.HasValue).Select(n => n!.Value)
                        .ToList();
                });
    }

    /// <summary>
    /// Serializes the dictionary from <see cref="ParseZoneLaneMappings"/> back into a semi-colon-separated string of laneNumber slots.
    /// </summary>
    public static string SerializeZoneLaneMappings(
        int numTracks,
        Dictionary<int, List<int>> value)
    {
        // Must match the zone count in ParseZoneLaneMappings so the output round-trips segment for
        // segment.
        var groupCount = (int)Math.Ceiling((decimal)numTracks / 2m);

        var groups = Enumerable.Range(0, groupCount)
            .Select(i =>
            {
                // Missing zones become empty segments to keep positions aligned; keys beyond the
                // zone count are not written.
                return value.TryGetValue(i + 1, out var list) && list is { }
                    ? string.Join(",", list)
                    : string.Empty;
            });

        return string.Join(";", groups);
    }

    /// <summary>
    /// Derives track-to-lane mappings where each zone covers at most two tracks.
    /// </summary>
    public static Dictionary<int, List<int>> GetTrackLaneMappings(
        int numTracks, 
        Dictionary<int, List<int>> trackGroupLaneMappings)
    {
        // Both tracks of a zone share the same list instance, so mutating one track's lanes
        // changes the other.
        var result = new Dictionary<int, List<int>>();

        foreach (var (zone, laneList) in trackGroupLaneMappings.OrderBy(kv => kv.Key).ToList())
        {
            // Zone 3 covers tracks 5 and 6; with 5 tracks only track 5 is kept.
            var trackA = (zone * 2) - 1;
            var trackB = zone * 2;

            // Assign first track (zone*2 - 1)
            result[trackA] = laneList;

            // Assign second track (zone*2) if within range
            if (trackB <= numTracks)
            {
                result[trackB] = laneList;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the (1-based) track numbers covered by a grading zone: tracks zone*2-1 and zone*2, when within range.
    /// </summary>
    public static IEnumerable<int> TracksForZone(int zone, int numTracks)
    {
        // Zero or negative zones and tracks beyond numTracks yield nothing.
        var t1 = zone * 2 - 1;
        var t2 = zone * 2;
        if (t1 >= 1 && t1 <= numTracks)
        {
            yield return t1;
        }
        if (t2 >= 1 && t2 <= numTracks)
        {
            yield return t2;
        }
    }

    /// <summary>
    /// Returns lane groups - groups of zones ("Scales") mapped to a chute "Core" with their associated lanes.
    /// </summary>
    public static List<LaneGroup> GetLaneGroups(int numTracks, Dictionary<int, List<int>> zoneLaneMappings)
    {
        // Zones with identical lane sets, regardless of order, fall into one group; zones with no
        // lanes are left out.
        var groups = zoneLaneMappings
            .OrderBy(kv => kv.Key) // zones by numeric order
            .Where(kv => kv.Value is { Count: > 0 })
            .GroupBy(kv => string.Join(",", kv.Value.OrderBy(x => x)))
            .Select(g =>
            {
                // All zones in the group share the same sorted lanes, so the first entry stands
                // for the group.
                var lanes = g.First().Value.OrderBy(x => x).ToList();

                var zones = g.Select(kv => kv.Key).OrderBy(x => x).ToList();

                // Distinct guards against overlapping track numbers from the zone expansion.
                var tracks = zones.SelectMany(z => TracksForZone(z, numTracks))
                    .Distinct().OrderBy(x => x).ToList();

                return new LaneGroup(zones, tracks, lanes);
            })
            .ToList();

        return groups;
    }
}
