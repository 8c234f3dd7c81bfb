/*
 * Shows a return dialog for one Document. The constructor builds a DocumentRMReturnVM around the
 * given document, gives it this window, binds it, and closes the window whenever the view model
 * raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows.Controls;

namespace Backoffice.UI.Views
{
    public partial class DocumentRMReturnDialog : BackofficeWindow
    {
        private readonly DocumentRMReturnVM _viewModel;

        public DocumentRMReturnDialog(Document document)
        {
            InitializeComponent();

            _viewModel = new DocumentRMReturnVM(document);
            _viewModel.Window = this;
            DataContext = _viewModel;

            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose()
        {
            Close();
        }
    }
}
