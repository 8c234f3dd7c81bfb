/*
 * Loads the XAML, then resolves the customer index view model from the service locator, hands it
 * this window and binds it as the DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class CustomerIndexWindow : BackofficeWindow
    {
        public CustomerIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<CustomerIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
