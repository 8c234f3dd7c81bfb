/*
 * Hosts a modal editor for one document line. The constructor passes the view-mode flag, document
 * model, line and handling units to a new view model. When the view model asks to close, the
 * dialog stores the returned line and sets DialogResult, which ends a ShowDialog call. Tab and
 * Enter in a bound text box are intercepted so that the view model's origin-cell check runs first.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Wpf.Components;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TextBox = System.Windows.Controls.TextBox;

namespace Backoffice.UI.Views
{
    public partial class DocumentLineDetailDialog : BackofficeWindow
    {
        /// <summary>
        /// Assigned only in the close handler, for both confirm and cancel, so callers read it
        /// after the dialog returns.
        /// </summary>
        public DocumentLine Result;
        private readonly DocumentLineDetailVM _viewModel;

        public DocumentLineDetailDialog(bool isViewMode, DocumentModel documentModel, DocumentLine documentLine, List<HandlingUnit> handlingUnits)
        {
            InitializeComponent();

            _viewModel = new DocumentLineDetailVM(isViewMode, documentModel, documentLine, handlingUnits);
            _viewModel.Window = this;

            DataContext = _viewModel;

            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, DocumentLine result)
        {
            Result = result;
            DialogResult = hasResult; // true if valid, false if canceled
        }

        /// <summary>
        /// Declared async void so the key handler can return at once. Code after the await runs
        /// back on the UI thread, where the focus calls are made.
        /// </summary>
        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            var proceed = await _viewModel.OnOriginCellLostFocus();

            if (proceed)
            {
                // If logic succeeds, move focus to the next element
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                // When the check fails, focus goes back to the box with its text selected, ready
                // to be typed over.
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox senderAsTextBox) return;

            // Trigger async logic before the focus actually leaves the textbox
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                // Marking the key handled stops WPF's own Tab or Enter navigation. Focus leaves
                // only through HandleAsyncFocusLogic.
                e.Handled = true;
                HandleAsyncFocusLogic(senderAsTextBox);

                return;
            }
        }
    }
}
