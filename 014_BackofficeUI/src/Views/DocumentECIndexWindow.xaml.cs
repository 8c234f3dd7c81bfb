/*
 * Loads the XAML, then resolves the EC document index view model from the service locator, gives
 * it this window and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentECIndexWindow : BackofficeWindow
    {
        public DocumentECIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<DocumentECIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
