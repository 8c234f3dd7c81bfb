using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows.Input;

namespace Backoffice.UI.Views
{
    public partial class DocumentEXDetailWindow : BackofficeWindow
    {
        private readonly DocumentEXDetailVM _viewModel;

        public DocumentEXDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentEXDetailVM(documentId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Tab and Enter are captured so the reference is validated before focus can move.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox textBox) return;

            // Only Tab and Enter qualify.
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                // The key is handled before the async call, so the DataGrid's own navigation never
                // runs, and focus is moved later by hand.
                e.Handled = true;

                // Manage asynchrony without blocking DataGrid
                HandleAsyncFocusLogic(textBox);
            }
        }

        /// <summary>
        /// async void, so exceptions reach the dispatcher. The result of OnReferenceLostFocus
        /// decides whether focus moves forward or stays put.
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
                // Focus and selection are put back on the box, so a rejected reference can be
                // corrected right away.
                textBox.Focus();
                textBox.SelectAll();
            }
        }
    }
}
