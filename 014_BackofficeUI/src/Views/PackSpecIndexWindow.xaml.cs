/*
 * Resolves a PackSpecIndexVM from the service locator after the XAML loads, hands it this window
 * as its Window reference and binds it as DataContext.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class PackSpecIndexWindow : BackofficeWindow
    {
        public PackSpecIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<PackSpecIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
