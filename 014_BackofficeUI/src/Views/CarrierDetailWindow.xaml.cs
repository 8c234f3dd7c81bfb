/*
 * Creates a CarrierDetailVM for the optional carrierId, which is null when omitted, hands it this
 * window, binds it and closes the window on RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class CarrierDetailWindow : BackofficeWindow
    {
        private readonly CarrierDetailVM _viewModel;

        public CarrierDetailWindow(Guid? carrierId = null)
        {
            InitializeComponent();
            _viewModel = new CarrierDetailVM(carrierId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += Close;
        }
    }
}
