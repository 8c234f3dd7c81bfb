using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows.Input;

namespace Backoffice.UI.Views
{
    public partial class DocumentGTDetailWindow : BackofficeWindow
    {
        private readonly DocumentGTDetailVM _viewModel;

        public DocumentGTDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();
            
            _viewModel = new DocumentGTDetailVM(documentId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            // Unlike in the GR window, DataGrid_EndOfLineReachedAsync is wired in the XAML, not here.
            _viewModel.RequestClose += ViewModel_RequestClose;
        }
        private void ViewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Tab and Enter are intercepted so the reference is checked before focus leaves.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox textBox) return;

            // Only Tab and Enter match.
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                // The key is handled before the async work, so the DataGrid does not move focus
                // itself.
                e.Handled = true;
                
                // Manage asynchrony without blocking DataGrid
                HandleAsyncFocusLogic(textBox);
            }
        }

        /// <summary>
        /// async void, so exceptions surface on the dispatcher. Focus moves only when
        /// OnReferenceLostFocus returns true.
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
                // Focus and selection are restored, so a rejected reference can be corrected at
                // once.
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// This forwards the end-of-line request to the view model and returns its decision.
        /// </summary>
        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            return await _viewModel.OnEndOfLine();
        }
    }
}
