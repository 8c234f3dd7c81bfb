/*
 * Builds the LP document index window: it resolves the index view model from the service locator,
 * gives it a reference back to this window, and binds it as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;
using System.Windows.Controls;


namespace Backoffice.UI.Views
{
    /// <summary>
    /// Interação lógica para DocumentLPIndexWindow.xaml
    /// </summary>
    public partial class DocumentLPIndexWindow : BackofficeWindow
    {
        public DocumentLPIndexWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.GetRequiredService<DocumentLPIndexVM>();
            viewModel.Window = this;

            DataContext = viewModel;
        }
    }
}
