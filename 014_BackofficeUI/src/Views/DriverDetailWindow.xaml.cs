/*
 * Shows driver details through a DriverDetailVM built from the optional driver id. The view
 * model's RequestClose event is wired straight to the window's Close method.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DriverDetailWindow : BackofficeWindow
    {
        private readonly DriverDetailVM _viewModel;

        public DriverDetailWindow(Guid? driverId = null)
        {
            InitializeComponent();

            _viewModel = new DriverDetailVM(driverId);
            _viewModel.Window = this;
            DataContext = _viewModel;

            _viewModel.RequestClose += Close;
        }
    }
}
