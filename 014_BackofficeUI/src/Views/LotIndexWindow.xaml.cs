/*
 * After InitializeComponent, a LotIndexVM is taken from the service locator, pointed back at this
 * window and set as the DataContext for the XAML bindings.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class LotIndexWindow : BackofficeWindow
    {
        public LotIndexWindow()
        {
            InitializeComponent();
            var viewModel = ServiceLocator.GetRequiredService<LotIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
