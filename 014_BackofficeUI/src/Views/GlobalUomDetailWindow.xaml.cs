/*
 * Edits a UOM, or starts without one when none is passed, through a GlobalUomDetailVM bound as the
 * data context. Unlike the other detail windows it subscribes to no RequestClose; the Cancel
 * handler closes it.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class GlobalUomDetailWindow : BackofficeWindow
    {
        private readonly GlobalUomDetailVM _viewModel;

        public GlobalUomDetailWindow(UOM uom = null)
        {
            InitializeComponent();            

            _viewModel = new GlobalUomDetailVM(uom);
            _viewModel.Window = this;
            DataContext = _viewModel;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
