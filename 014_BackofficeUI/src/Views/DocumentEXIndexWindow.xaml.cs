/*
 * Loads the XAML, then resolves the EX document index view model from the service locator, gives
 * it this window and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentEXIndexWindow : BackofficeWindow
    {
        public DocumentEXIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<DocumentEXIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
