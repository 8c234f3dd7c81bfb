/*
 * Loads the XAML, then resolves the DF document index view model from the service locator, gives
 * it this window and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentDFIndexWindow: BackofficeWindow
    {
        public DocumentDFIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<DocumentDFIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
