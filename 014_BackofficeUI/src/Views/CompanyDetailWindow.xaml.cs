/*
 * Creates a CompanyDetailVM with no arguments, hands it this window and binds it as DataContext;
 * the view model's RequestClose event closes the window.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class CompanyDetailWindow : BackofficeWindow
    {
        private readonly CompanyDetailVM _viewModel;

        public CompanyDetailWindow()
        {
            InitializeComponent();
            _viewModel = new CompanyDetailVM();
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += Close;
        }
    }
}
