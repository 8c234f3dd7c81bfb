/*
 * Resolves a ProductionVM from the service locator after the XAML loads, hands it this window as
 * its Window reference and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductionWindow : BackofficeWindow
    {
        public ProductionWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<ProductionVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
