/*
 * Hosts the detail window for an RM document. It creates the view model from an optional document
 * id, binds it, and closes on RequestClose. Tab or Enter in a reference box is intercepted so that
 * the view model's reference check runs before focus leaves. On success, focus moves forward;
 * otherwise the box keeps focus with its text selected.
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
    public partial class DocumentRMDetailWindow : BackofficeWindow
    {
        private readonly DocumentRMDetailVM _viewModel;
        public DocumentRMDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentRMDetailVM(documentId);
            _viewModel.Window = this;
            DataContext = _viewModel;

            // Subscribed after DataContext is set. The handler only closes the window.
            _viewModel.RequestClose += _viewModel_RequestClose;            
        }

        private void _viewModel_RequestClose()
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
                // Without marking the key handled, WPF would move focus before the check finished.
                e.Handled = true;
                HandleAsyncFocusLogic(senderAsTextBox);
            }
        }

        /// <summary>
        /// Runs the reference check without blocking the key handler. Its boolean result alone
        /// decides whether focus advances.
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
                // On failure, focus returns to the box and the text is selected so the reference
                // can be retyped.
                textBox.Focus();
                textBox.SelectAll();
            }
        }
    }
}
