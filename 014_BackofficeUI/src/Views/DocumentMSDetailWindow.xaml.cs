/*
 * Hosts the detail window for an MS document. It creates the view model from an optional document
 * id, binds it, and closes when the view model raises RequestClose. Tab or Enter in a reference
 * box waits for the view model's reference check before focus moves. The grid's end-of-line event
 * is forwarded to the view model, and its boolean answer goes back to the grid.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using TextBox = System.Windows.Controls.TextBox;
using Window = System.Windows.Window;

namespace Backoffice.UI.Views
{
    public partial class DocumentMSDetailWindow : BackofficeWindow
    {
        private readonly DocumentMSDetailVM _viewModel;
        public DocumentMSDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentMSDetailVM(documentId);
            _viewModel.Window = this;
            DataContext = _viewModel;

            _viewModel.RequestClose += ViewModel_RequestClose;

            // Subscribe to the grid event
            dataGrid.EndOfLineReachedAsync += DataGrid_EndOfLineReachedAsync;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox senderAsTextBox) return;

            // Trigger async logic before the focus actually leaves the textbox
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                // With default navigation suppressed, focus leaves the box only after the
                // asynchronous check below completes.
                e.Handled = true;
                HandleAsyncFocusLogic(senderAsTextBox);
            }
        }

        /// <summary>
        /// On success, focus moves to the next element in tab order. Otherwise it returns to the
        /// box with the text selected for correction.
        /// </summary>
        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            var proceed = await _viewModel.OnReferenceLostFocus();

            if (proceed)
            {
                // If logic succeeds, move focus to the next element
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Awaits the view model's end-of-line handling and returns its result unchanged to the
        /// grid, which decides what true or false means.
        /// </summary>
        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            var result = await _viewModel.OnEndOfLine();

            return result;
        }
    }
}
