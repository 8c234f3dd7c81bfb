/*
 * Takes a CarrierIndexVM from the ServiceLocator container rather than constructing it, gives it
 * this window and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class CarrierIndexWindow : BackofficeWindow
    {
        public CarrierIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<CarrierIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
