/*
 * Lets the user search for an egg producer site, optionally starting from a filter, and returns
 * the chosen id in Result. The view model is bound before InitializeComponent and disposed when
 * the window closes.
 */
using System.Windows;
using Shared.Common.Filters;
using Shared.Wpf.Components;
using Backoffice.UI.ViewModels;

namespace Backoffice.UI.Views
{
    public partial class EggProducerSiteSearchWindow : BackofficeWindow
    {
        public Guid? Result;

        public EggProducerSiteSearchWindow(EggProducerSiteFilter filter = null)
        {
            EggProducerSiteSearchVM viewModel = new EggProducerSiteSearchVM(filter);
            viewModel.Window = this;
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
            Closed += (_, _) => viewModel.Dispose();

            InitializeComponent();
        }

        /// <summary>
        /// Assigning DialogResult ends the ShowDialog call; hasResult tells the caller whether
        /// Result holds a pick.
        /// </summary>
        private void ViewModel_RequestClose(bool hasResult, Guid? result)
        {
            Result = result;
            DialogResult = hasResult;
        }
    }
}
