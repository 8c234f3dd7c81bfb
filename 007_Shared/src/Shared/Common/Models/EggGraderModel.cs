/*
 * Wraps an EggGrader entity as an observable model. Scalar properties read from the entity and
 * write back to it through SetProperty, and each child list on the entity is paired with an
 * observable collection when the model is built. The lane layout is stored on the entity as one
 * mapping string. Each read parses that string into zone-to-lane mappings, from which zones,
 * track-to-lane mappings and lane groups are derived on demand. Grader lanes are numbered first
 * and manual lanes follow them, while tracks pair up into zones. The count setters also announce
 * the derived NumZones or NumLanes.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Util;


namespace Shared.Common.Models;

public class EggGraderModel : BaseEntityModel<EggGrader, EggGraderModel>, IFactory<EggGrader, EggGraderModel>
{
    public EggGraderModel() : this(new EggGrader())
    {
    }

    public ObservableCollection<LocationModel> VirtualLocations { get; } = [];

    public ObservableCollection<EggGraderLayingHouseModel> LayingHouses { get; } = [];

    public ObservableCollection<EggGraderEquipmentModel> EggGraderEquipments { get; set; } = [];

    public ObservableCollection<EggGraderProductMappingModel> EggGraderProductMappings { get; } = [];

    public EggGraderModel(EggGrader eggGrader) : base(eggGrader)
    {
        // Each entity list is replaced by an empty one when it is null, before it is handed to
        // SyncCollection, so none of the four pairings starts from a null list.
        _entity.VirtualLocations ??= [];
        SyncCollection(_entity.VirtualLocations, VirtualLocations);

        _entity.LayingHouses ??= [];
        SyncCollection(_entity.LayingHouses, LayingHouses);

        _entity.EggGraderEquipments ??= [];
        SyncCollection(_entity.EggGraderEquipments, EggGraderEquipments);

        _entity.EggGraderProductMappings ??= [];
        SyncCollection(_entity.EggGraderProductMappings, EggGraderProductMappings);
    }

    public static EggGraderModel New(EggGrader e)
    {
        return new EggGraderModel(e);
    }

    /// <summary>
    /// Copies a change in an observable EggGraderProduct collection onto the entity list, creating
    /// that list first if it is null: added items are appended and removed items are removed. A
    /// Reset event carries neither NewItems nor OldItems, so it changes nothing here.
    /// </summary>
    private void EggGraderProducts_CollectionChanged(object? sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (_entity.EggGraderProducts == null)
        {
            _entity.EggGraderProducts = [];
        }

        // Handle added items
        if (e.NewItems != null)
        {
            foreach (EggGraderProduct addedItem in e.NewItems)
            {
                _entity.EggGraderProducts.Add(addedItem);
            }
        }

        if (e.OldItems != null)
        {
            foreach (EggGraderProduct removedItem in e.OldItems)
            {
                _entity.EggGraderProducts.Remove(removedItem);
            }
        }
    }

    #region Properties

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public ulong MachineNumber
    {
        get => _entity.MachineNumber;
        set => SetProperty(_entity.MachineNumber, value, _entity, (u, n) => u.MachineNumber = n);
    }

    public string? ImportPath
    {
        get => _entity.ImportPath;
        set => SetProperty(_entity.ImportPath, value, _entity, (u, n) => u.ImportPath = n);
    }

    public string? ExportPath
    {
        get => _entity.ExportPath;
        set => SetProperty(_entity.ExportPath, value, _entity, (u, n) => u.ExportPath = n);
    }

    public bool HasAccumulator
    {
        get => _entity.HasAccumulator;
        set => SetProperty(_entity.HasAccumulator, value, _entity, (u, n) => u.HasAccumulator = n);
    }

    public int NumTracks
    {
        get => _entity.NumTracks;
        set
        {
            SetProperty(_entity.NumTracks, value, _entity, (u, n) => u.NumTracks = n);
            // NumZones is computed from NumTracks, so its change is raised here too; going from 4
            // to 5 tracks moves NumZones from 2 to 3.
            OnPropertyChanged(nameof(NumZones));
        }
    }


    public int NumEggGraderLanes
    {
        get => _entity.NumEggGraderLanes;
        set
        {
            SetProperty(_entity.NumEggGraderLanes, value, _entity, (u, n) => u.NumEggGraderLanes = n);
            // NumLanes is the sum of both lane counts, so this setter and the manual-lane setter
            // both raise it.
            OnPropertyChanged(nameof(NumLanes));
        }
    }

    public int NumManualLanes
    {
        get => _entity.NumManualLanes;
        set
        {
            SetProperty(_entity.NumManualLanes, value, _entity, (u, n) => u.NumManualLanes = n);
            OnPropertyChanged(nameof(NumLanes));
        }
    }

    /// <summary>
    /// Serialized zone-to-lane layout held on the entity; the rest of the class reads and writes it
    /// only as a dictionary through ZoneLaneMappings.
    /// </summary>
    private string TrackGroupLaneMappingStr
    {
        get => _entity.TrackGroupLaneMappingStr;
        set => SetProperty(_entity.TrackGroupLaneMappingStr, value, _entity, (u, n) => u.TrackGroupLaneMappingStr = n);
    }

    public Guid? EggGraderTypeId
    {
        get => _entity.EggGraderTypeId;
        private set => SetProperty(_entity.EggGraderTypeId, value, _entity, (u, n) => u.EggGraderTypeId = n);
    }

    public Guid? PackingCenterLocationId
    {
        get => _entity.PackingCenterLocationId;
        private set => SetProperty(_entity.PackingCenterLocationId, value, _entity, (u, n) => u.PackingCenterLocationId = n);
    }

    public EggGraderType? EggGraderType
    {
        get => _entity.EggGraderType;
        set
        {
            SetProperty(_entity.EggGraderType, value, _entity, (u, n) => u.EggGraderType = n);
            // The key is taken from the assigned object, so assigning null also clears
            // EggGraderTypeId.
            EggGraderTypeId = value?.Id;
        }
    }

    public Location? PackingCenterLocation
    {
        get => _entity.PackingCenterLocation;
        set
        {
            SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n);
            // As with EggGraderType, the key follows the object and is cleared by null.
            PackingCenterLocationId = value?.Id;
        }
    }

    public List<EggGraderZone> Zones
    {
        get
        {
            var zones = new List<EggGraderZone>();

            // The mapping is read once before the loop, because every read of ZoneLaneMappings
            // parses the string again.
            var map = ZoneLaneMappings;
            for (int z = 1; z <= NumZones; z++)
            {
                // A zone with no entry in the mapping gets an empty lane list instead of being
                // skipped, so the result holds exactly NumZones grader zones.
                map.TryGetValue(z, out var lanesInZone);
                zones.Add(EggGraderZone.EggGrader(z,
                    lanesInZone ?? [],
                    EggGraderUtil.TracksForZone(z, NumTracks).ToList()));
            }

            // Manual lanes are numbered directly after the grader lanes and form one extra zone at
            // the end; 8 grader lanes and 2 manual lanes give manual lanes 9 and 10.
            if (NumManualLanes > 0)
            {
                var manualLanes = Enumerable.Range(start: NumEggGraderLanes + 1, NumManualLanes)
                    .ToList();

                zones.Add(EggGraderZone.Manual(manualLanes));
            }

            return zones;
        }
    }

    private Dictionary<int, List<int>> ZoneLaneMappings
    {
        // Parsed with the current NumTracks on each read and serialized with it on write, so a
        // layout is stored only when a dictionary is assigned through this setter.
        get => EggGraderUtil.ParseZoneLaneMappings(NumTracks, TrackGroupLaneMappingStr);
        set => TrackGroupLaneMappingStr = EggGraderUtil.SerializeZoneLaneMappings(NumTracks, value);
    }

    /// <summary>
    /// Public read and write access to the private mapping, with the same parse-on-read and
    /// serialize-on-write behaviour.
    /// </summary>
    public Dictionary<int, List<int>> ZoneLaneMappingsTemp
    {
        get => ZoneLaneMappings;
        set => ZoneLaneMappings = value;
    }

    public Dictionary<int, List<int>> TrackLaneMappings => EggGraderUtil.GetTrackLaneMappings(NumTracks, ZoneLaneMappings);

    /// <summary>
    ///     Generaliized view over groups of lanes, regardless of whether they appear as:
    ///     - explicit zones in EggGrader mode, or
    ///     - singleton groups for manual lanes.
    /// </summary>
    public List<LaneGroup> LaneGroups => EggGraderUtil.GetLaneGroups(NumTracks, ZoneLaneMappings);

    public IReadOnlySet<int> GetTracksForLanes(IEnumerable<int> lanes)
    {
        var selectedLanes = lanes.ToHashSet();

        // Every lane is checked against the combined lane count before lookup, so grader and
        // manual lanes are both accepted, and duplicates collapse in the set.
        if (selectedLanes.Any(l => l < 1 || l > NumLanes))
            throw new ArgumentOutOfRangeException(nameof(lanes), $"Lane must be in [1..{NumLanes}].");

        Dictionary<int, List<int>> mapping = TrackLaneMappings;

        var result = new HashSet<int>();

        foreach (var (track, lanesForTrack) in mapping)
        {
            // A track is included when at least one of its lanes is selected; an empty input
            // yields an empty set.
            if (lanesForTrack.Any(selectedLanes.Contains)) result.Add(track);
        }

        return result;
    }

    public IReadOnlySet<int> GetLanesForTracks(IEnumerable<int> tracks)
    {
        var selectedTracks = tracks.ToHashSet();

        // Tracks are checked against 1 to NumTracks before any lookup.
        if (selectedTracks.Any(t => t < 1 || t > NumTracks))
            throw new ArgumentOutOfRangeException(nameof(tracks), $"Track must be in [1..{NumTracks}].");

        var mapping = TrackLaneMappings;
        var result = new HashSet<int>();

        foreach (var track in selectedTracks)
        {
            // A track with no entry in the mapping adds no lanes.
            if (mapping.TryGetValue(track, out var lanesForTrack))
                result.UnionWith(lanesForTrack);
        }

        return result;
    }



    /// <summary>
    /// Widens a track selection to every track of each lane group it touches; if one group spans
    /// tracks 1 to 4, passing track 2 returns 1 to 4. Input tracks are not range-checked. When some
    /// group matches, input tracks outside every group are dropped, and when no group matches the
    /// input set is returned as is.
    /// </summary>
    public IReadOnlySet<int> ExpandTracksToLaneGroupScope(IEnumerable<int> tracks)
    {
        var trackSet = tracks.Distinct().ToHashSet();

        var affectedGroups = LaneGroups
            .Where(g => g.Tracks.Any(trackSet.Contains))
            .ToList();

        if (affectedGroups.Count > 0)
        {
            return affectedGroups
                .SelectMany(g => g.Tracks)
                .Distinct()
                .ToHashSet();
        }

        return trackSet;
    }

    public static int ZoneFromTrack(int track)
    {
        // Integer division pairs tracks into zones: tracks 1 and 2 give zone 1, 3 and 4 give zone
        // 2, and 5 gives zone 3.
        return (track + 1) / 2;
    }

    public IReadOnlySet<int> GetZonesForTracks(IEnumerable<int> tracks)
    {
        // Tracks are not range-checked; each is mapped through ZoneFromTrack and duplicate zones
        // merge.
        return tracks.Select(ZoneFromTrack).Distinct().ToHashSet();
    }

    public int NumZones => (NumTracks + 1) / 2; // ceil(NumTracks / 2)
    public int NumLanes => NumEggGraderLanes + NumManualLanes;

    #endregion
}
