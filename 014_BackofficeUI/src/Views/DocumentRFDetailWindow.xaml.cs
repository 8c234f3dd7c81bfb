/*
 * Hosts the detail window for an RF document. It creates the view model from an optional document
 * id, binds it, and closes when the view model raises RequestClose. Tab or Enter in a reference
 * box is held back until the view model's reference check completes. Focus then moves forward on
 * success, or stays in the box with its text selected on failure.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TextBox = System.Windows.Controls.TextBox;
using Window = System.Windows.Window;

namespace Backoffice.UI.Views
{
    public partial class DocumentRFDetailWindow : BackofficeWindow
    {
        private readonly DocumentRFDetailVM _viewModel;
        public DocumentRFDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentRFDetailVM(documentId);
            _viewModel.Window = this;
            // The close request carries no result, so the handler simply closes the window.
            _viewModel.RequestClose += ViewModel_RequestClose;

            DataContext = _viewModel;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        private void TextBox_PreviewKeyDown(object? sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not TextBox senderAsTextBox) return;

            // Trigger async logic before the focus actually leaves the textbox
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                // Handling the key stops default navigation, so the asynchronous check alone
                // decides whether focus moves.
                e.Handled = true;
                HandleAsyncFocusLogic(senderAsTextBox);
            }
        }

        /// <summary>
        /// Declared async void so the key handler returns immediately. The focus calls after the
        /// await run back on the UI thread.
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
                // Refocusing and selecting all lets the user replace the rejected reference in one
                // step.
                textBox.Focus();
                textBox.SelectAll();
            }
        }
    }
}
