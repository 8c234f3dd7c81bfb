/*
 * Hosts the egg producer site index: EggProducerSiteIndexVM is resolved from the service locator,
 * handed this window and bound as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class EggProducerSiteIndexWindow : BackofficeWindow
    {
        public EggProducerSiteIndexWindow()
        {
            InitializeComponent();
            EggProducerSiteIndexVM viewModel = ServiceLocator.GetRequiredService<EggProducerSiteIndexVM>();
            viewModel.Window = this;
            DataContext = viewModel;
        }
    }
}
