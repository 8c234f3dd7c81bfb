/*
 * Observable lane view model whose Fill brush follows its Status: the toolkit-generated Status
 * setter calls OnStatusChanged, which maps the status text to a colour.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Media;

namespace Backoffice.UI.Common
{
    public partial class LaneModel : ObservableObject
    {
        [ObservableProperty] public partial int Number { get; set; }
        [ObservableProperty] public partial Brush Fill { get; set; } = Brushes.Red;
        [ObservableProperty] public partial Brush Stroke { get; set; } = Brushes.Black;
        [ObservableProperty]
        public partial string Status { get; set; } = string.Empty;

        partial void OnStatusChanged(string oldValue, string newValue)
        {
            UpdateFillBasedOnStatus();
        }

        private void UpdateFillBasedOnStatus()
        {
            // Matching is exact and case-sensitive, and any other text gives light blue. Until
            // Status first changes from its empty default, Fill keeps its red initial value.
            Fill = Status switch
            {
                "Active" => Brushes.LightGreen,
                "Idle" => Brushes.Gray,
                "Error" => Brushes.Red,
                _ => Brushes.LightBlue
            };
        }
    }
}
