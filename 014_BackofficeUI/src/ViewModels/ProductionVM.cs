/*
 * Shows a production table as a fixed row of 14 lanes, numbered 1 to 14, each drawn light blue
 * with a black outline and marked Active. The constructor builds the lanes and the Refresh command
 * rebuilds them from scratch.
 */
using Backoffice.UI.Common;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Ui.Interfaces;
using Shared.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Events.Interfaces;
using Microsoft.Extensions.Logging;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductionVM : ObservableObject
    {
        public Window Window { get; set; }

        [ObservableProperty]
        private ObservableCollection<LaneModel> lanes = [];

        public ProductionVM()
        {
            FillLanes();
        }
        private void FillLanes()
        {
            // Clearing first stops Refresh from appending a second set of 14 lanes to the existing
            // ones.
            Lanes.Clear();
            int count = 14; // número de “voies” na mesa (exemplo)
            for (int i = 0; i < count; i++)
            {
                Lanes.Add(new LaneModel
                {
                    Number = i + 1,
                    Fill = Brushes.LightBlue,
                    Stroke = Brushes.Black,
                    Status = "Active"
                });
            }
        }

        [RelayCommand]
        protected void Refresh()
        {
            FillLanes();
        }
    }
}
