/*
 * Models a numbered track group and, for each group, a list of lanes that can be checked or
 * unchecked.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Shared.Client.Wpf.BackofficeWindows
{
    public class TrackGroupViewModel : ObservableObject
    {
        public int TrackGroupNum { get; private set; }
        public List<int> Tracks { get; set; }
        /// <summary>
        /// Rebuilt on every read, so tracks 3, 5 and 7 give "3, 5, 7". Replacing Tracks raises no
        /// change notification.
        /// </summary>
        public string Description => string.Join(", ", Tracks);

        public TrackGroupViewModel(int trackGroupNum, List<int> tracks)
        {
            TrackGroupNum = trackGroupNum;
            Tracks = tracks;
        }
    }

    public class TrackGroupLaneMappingViewModel : ObservableObject
    {
        public TrackGroupViewModel TrackGroup { get; }
        public ObservableCollection<SelectableItem<int>> Lanes { get; } = new();

        public TrackGroupLaneMappingViewModel(TrackGroupViewModel trackGroup, int numLanes, List<int> selectedLanes)
        {
            TrackGroup = trackGroup;

            // Lanes are numbered from 1. A lane count of zero or less leaves Lanes empty, and
            // selected numbers outside 1..numLanes are ignored.
            for (int i = 1; i <= numLanes; i++)
            {
                bool isSelected = selectedLanes.Contains(i);
                Lanes.Add(new SelectableItem<int>(i, isSelected));
            }
        }
    }
}
