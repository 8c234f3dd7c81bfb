/*
 * Hosts the egg grader index: EggGraderIndexVM comes from the service locator, receives this
 * window as Window and becomes the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class EggGraderIndexWindow : BackofficeWindow
    {
        public EggGraderIndexWindow()
        {
            InitializeComponent();

            EggGraderIndexVM viewModel = ServiceLocator.GetRequiredService<EggGraderIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
