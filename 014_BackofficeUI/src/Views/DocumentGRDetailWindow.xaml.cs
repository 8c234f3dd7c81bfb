/*
 * Edits one document, either loaded by id or with a null id, of type GR unless another type code
 * is passed. The window closes when the view model raises RequestClose. Tab or Enter in a text box
 * is held back until the view model's OnReferenceLostFocus answers. True moves focus onward; false
 * keeps focus in the box. The data grid awaits OnEndOfLine when a row's end is reached.
 */
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Windows.Input;

namespace Backoffice.UI.Views
{
    public partial class DocumentGRDetailWindow : BackofficeWindow
    {
        private readonly DocumentGRDetailVM _viewModel;

        /// <summary>
        /// Because the type code is a parameter, the same window can serve other document types as
        /// well as GR.
        /// </summary>
        public DocumentGRDetailWindow(Guid? documentId = null, string documentTypeCode = Shared.Common.Entities.DocumentType.GRCode)
        {
            InitializeComponent();

            _viewModel = new DocumentGRDetailVM(documentId, documentTypeCode);
            _viewModel.Window = this;
            DataContext = _viewModel;

            _viewModel.RequestClose += ViewModel_RequestClose;
            // The handler forwards to _viewModel, so it is subscribed only after the view model
            // exists.
            dataGrid.EndOfLineReachedAsync += DataGrid_EndOfLineReachedAsync;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox textBox) return;

            // Only Tab and Enter match.
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                // Marking the key handled stops the default Tab or Enter move, so focus changes
                // only after the asynchronous check.
                e.Handled = true;

                // Manage asynchrony without blocking DataGrid
                HandleAsyncFocusLogic(textBox);
            }
        }

        /// <summary>
        /// Declared async void so the key handler returns at once. An exception from
        /// OnReferenceLostFocus is raised on the dispatcher, not in the handler.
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
                // Refocusing and selecting the whole text lets the user overwrite the rejected
                // entry directly.
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Forwards the grid's end-of-line request to the view model and returns its answer to the
        /// grid.
        /// </summary>
        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            return await _viewModel.OnEndOfLine();
        }

    }
}
