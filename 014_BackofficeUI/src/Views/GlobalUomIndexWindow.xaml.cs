/*
 * Hosts the global UOM index: GlobalUomIndexVM comes from the service locator, receives this
 * window as Window and becomes the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class GlobalUomIndexWindow : BackofficeWindow
    {
        public GlobalUomIndexWindow()
        {
            InitializeComponent();

            GlobalUomIndexVM viewModel = ServiceLocator.GetRequiredService<GlobalUomIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
