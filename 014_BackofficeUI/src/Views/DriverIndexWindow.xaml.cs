/*
 * Hosts the driver index: DriverIndexVM is resolved from the service locator, given this window
 * and bound as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DriverIndexWindow : BackofficeWindow
    {
        public DriverIndexWindow()
        {
            InitializeComponent();

            DriverIndexVM viewModel = ServiceLocator.GetRequiredService<DriverIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
