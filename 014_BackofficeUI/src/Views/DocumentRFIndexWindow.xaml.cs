/*
 * Builds the RF document index window: it resolves the index view model from the service locator,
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
    /// Interação lógica para DocumentRFIndexWindow.xaml
    /// </summary>
    public partial class DocumentRFIndexWindow : BackofficeWindow
    {
        public DocumentRFIndexWindow()
        {
            InitializeComponent();

            var viewModel = ServiceLocator.GetRequiredService<DocumentRFIndexVM>();
            viewModel.Window = this;

            DataContext = viewModel;
        }
    }
}
