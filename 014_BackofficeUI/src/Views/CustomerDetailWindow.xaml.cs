/*
 * Creates a CustomerDetailVM for the optional customerId, which is null when omitted, hands it
 * this window, binds it as DataContext and closes the window on RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class CustomerDetailWindow : BackofficeWindow
    {
        private readonly CustomerDetailVM _viewModel;

        public CustomerDetailWindow(Guid? customerId = null)
        {
            InitializeComponent();
            _viewModel = new CustomerDetailVM(customerId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += Close;
        }
    }
}
