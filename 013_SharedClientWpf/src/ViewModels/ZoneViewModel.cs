/*
 * Holds a list of track numbers and shows them as a comma-separated Description. For example, [1,
 * 4, 7] gives "1, 4, 7".
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;

namespace Shared.Client.Wpf.ViewModels
{
    public class ZoneViewModel : ObservableObject
    {
        public List<int> Tracks { get; set; }
        public string Description => string.Join(", ", Tracks);

        public ZoneViewModel(List<int> tracks)
        {
            Tracks = tracks;
            OnPropertyChanged(nameof(Description));
        }
    }

}
