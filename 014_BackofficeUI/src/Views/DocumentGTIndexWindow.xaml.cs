/*
 * Loads the XAML, then resolves the GT document index view model from the service locator, gives
 * it this window and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentGTIndexWindow : BackofficeWindow
    {
        
        public DocumentGTIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<DocumentGTIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
