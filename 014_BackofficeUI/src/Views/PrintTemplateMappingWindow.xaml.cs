/*
 * Resolves a ReportIndexVM, binds it and closes the window on its RequestClose; in design mode it
 * stops right after InitializeComponent.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class PrintTemplateMappingWindow : BackofficeWindow
    {
        public PrintTemplateMappingWindow()
        {
            InitializeComponent();

            // Returning early keeps the designer from reaching the service locator, so DataContext
            // stays unset there.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject())) return;

            var viewModel = ServiceLocator.GetRequiredService<ReportIndexVM>();
            viewModel.Window = this;
            viewModel.RequestClose += ViewModel_RequestClose;
            DataContext = viewModel;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }
    }
}
