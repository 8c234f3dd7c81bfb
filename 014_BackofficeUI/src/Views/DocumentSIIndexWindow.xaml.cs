/*
 * Hosts the SI document index: DocumentSIIndexVM comes from the service locator, receives this
 * window as Window and becomes the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentSIIndexWindow : BackofficeWindow
    {
        public DocumentSIIndexWindow()
        {
            InitializeComponent();

            DocumentSIIndexVM viewModel = ServiceLocator.GetRequiredService<DocumentSIIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
