/*
 * Loads the XAML, then resolves the GR document index view model from the service locator, gives
 * it this window and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentGRIndexWindow : BackofficeWindow
    {
        public DocumentGRIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<DocumentGRIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
