/*
 * Hosts the RM document index: the constructor resolves DocumentRMIndexVM from the service
 * locator, hands it this window and binds it as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentRMIndexWindow : BackofficeWindow
    {
        public DocumentRMIndexWindow()
        {
            InitializeComponent();

            DocumentRMIndexVM viewModel = ServiceLocator.GetRequiredService<DocumentRMIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
