/*
 * Works as a modal picker for a document within one series and one customer. The ids already
 * chosen elsewhere are passed to the view model. When the view model raises RequestClose, the
 * picked document goes into Result and DialogResult closes the window.
 */
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class DocumentECSearchWindow : BackofficeWindow
    {
        public Document? Result;

        public DocumentECSearchWindow(Guid seriesId, Guid customerId, Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            InitializeComponent();
            // ActivatorUtilities fills the remaining constructor parameters from the service
            // provider and takes the ids as explicit arguments. A null map is replaced by an empty
            // one.
            var viewModel = ActivatorUtilities.CreateInstance<DocumentECSearchVM>(ServiceLocator.ServiceProvider, seriesId, customerId, preSelectedIds ?? []);
            viewModel.Window = this;

            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, Document? result)
        {
            Result = result;
            DialogResult = hasResult;
        }

    }
}
