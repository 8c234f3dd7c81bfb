/*
 * Edits an SI document through a DocumentSIDetailVM built from the optional id and bound as the
 * data context. Tab or Enter in a text box wired to the key handler runs the view model's
 * reference check before focus moves. On success focus goes to the next control; on failure it
 * stays in the box with the text selected. The view model closes the window by raising
 * RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows.Controls;
using System.Windows.Input;

namespace Backoffice.UI.Views
{
    public partial class DocumentSIDetailWindow : BackofficeWindow
    {
        private readonly DocumentSIDetailVM _viewModel;

        public DocumentSIDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentSIDetailVM(documentId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose()
        {
            Close();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null) return;

            if (sender is TextBox textBox)
            {
                if (e.Key == Key.Tab || e.Key == Key.Enter)
                {
                    // Marking the key handled stops the default Tab or Enter behaviour, so focus
                    // moves only after the asynchronous check decides.
                    e.Handled = true;
                    HandleAsyncFocusLogic(textBox);
                }
            }
        }

        /// <summary>
        /// async void lets the event handler start it without waiting; the await resumes on the UI
        /// thread, where the focus calls must run.
        /// </summary>
        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            bool result = await _viewModel.OnReferenceLostFocus();
            if (result)
            {
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                textBox.Focus();
                textBox.SelectAll();
            }
        }
    }
}
