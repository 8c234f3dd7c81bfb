/*
 * Hosts the egg size index: EggSizeIndexVM comes from the service locator, receives this window as
 * Window and becomes the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class EggSizeIndexWindow : BackofficeWindow
    {
        public EggSizeIndexWindow()
        {
            InitializeComponent();

            EggSizeIndexVM viewModel = ServiceLocator.GetRequiredService<EggSizeIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
