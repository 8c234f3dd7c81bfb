using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows.Input;

namespace Backoffice.UI.Views
{
    public partial class DocumentECDetailWindow : BackofficeWindow
    {
        private readonly DocumentECDetailVM _viewModel;

        public DocumentECDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentECDetailVM(documentId);
            _viewModel.RequestClose += ViewModel_RequestClose;
            _viewModel.Window = this;
            DataContext = _viewModel;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Tab and Enter on a reference field are taken over here, so the entry is checked before
        /// focus leaves the box.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox textBox) return;

            // The key is compared by its enum value, so only Key.Tab and Key.Enter match.
            if (e.Key == Key.Tab || e.Key == Key.Enter)
            {
                // The key is marked handled at once, because navigation may only happen after the
                // asynchronous check, and the DataGrid must not move on its own.
                e.Handled = true;

                // Manage asynchrony without blocking DataGrid
                HandleAsyncFocusLogic(textBox);
            }
        }

        /// <summary>
        /// async void is used because this is an event-style continuation with nothing to return
        /// to. An exception thrown here goes to the dispatcher.
        /// </summary>
        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            // Wait for the async confirmation dialog
            if (await _viewModel.OnReferenceLostFocus())
            {
                // Move focus to the next element
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            // Else: Focus stays here because the dialog (or logic) requested it
            else
            {
                // Focus is restored explicitly and the text selected, so the user can retype the
                // reference straight away after a dialog has taken focus.
                textBox.Focus();
                textBox.SelectAll();
            }
        }
    }
}
