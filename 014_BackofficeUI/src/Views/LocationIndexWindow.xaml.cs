/*
 * Resolves a LocationIndexVM from the service locator once the XAML has loaded, gives it this
 * window as its Window reference and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class LocationIndexWindow : BackofficeWindow
    {
        public LocationIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<LocationIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
