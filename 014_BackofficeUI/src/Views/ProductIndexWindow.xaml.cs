/*
 * A ProductIndexVM comes from the service locator after the XAML loads; it gets this window as its
 * Window reference and becomes the DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class ProductIndexWindow : BackofficeWindow
    {
        public ProductIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<ProductIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
