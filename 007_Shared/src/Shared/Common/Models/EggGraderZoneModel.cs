using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public partial class EggGraderZoneModel : ObservableObject
{
    private readonly EggGraderZone _eggGraderZone;

    /// <summary>
    ///     Whether this zone is currently selected in the UI.
    /// </summary>
    [ObservableProperty]
    private bool isSelected;

    /// <summary>
    ///     Whether this zone is eligible to be selected (e.g. derived from lane state).
    /// </summary>
    [ObservableProperty]
    private bool isEnabled;

    /// <summary>
    /// Wraps one zone for UI selection. The zone data stays read-only, and only the selection and
    /// enabled flags change.
    /// </summary>
    public EggGraderZoneModel(EggGraderZone eggGraderZone)
    {
        _eggGraderZone = eggGraderZone;
    }

    /// <summary>
    /// Null for the manual zone, which has no zone number; grader zones are numbered from 1.
    /// </summary>
    public int? ZoneNum => _eggGraderZone.ZoneNum;
    public bool IsManual => _eggGraderZone.IsManual;

    /// <summary>
    /// Returns the wrapped zone's own lists, so changes made to them reach the zone.
    /// </summary>
    public List<int> Tracks => _eggGraderZone.Tracks;
    public List<int> Lanes => _eggGraderZone.Lanes;
    public string Description => _eggGraderZone.Description;
}
