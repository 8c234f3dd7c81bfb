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
    public partial class DocumentOPDetailWindow : BackofficeWindow
    {
        private readonly DocumentOPDetailVM _viewModel;
        private bool _byproductFocusChangeAllowed;

        /// <summary>
        /// documentId stays null for a new document. It is passed unchanged to DocumentOPDetailVM.
        /// </summary>
        public DocumentOPDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentOPDetailVM(documentId);
            _viewModel.Window = this;
            _viewModel.RequestClose += ViewModel_RequestClose;

            DataContext = _viewModel;
        }

        /// <summary>
        /// Tab or Enter runs the reference check. The key is held while it runs; focus moves on only when it passes.
        /// </summary>
        private async void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not System.Windows.Controls.TextBox senderAsTextBox) return;

            // Trigger async logic before the focus actually leaves the textbox
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                e.Handled = true;
                var direction = e.Key == Key.Tab && Keyboard.Modifiers.HasFlag(ModifierKeys.Shift)
                    ? FocusNavigationDirection.Previous
                    : FocusNavigationDirection.Next;

                var operationSucceeded = await _viewModel.OnReferenceLostFocus();

                if (operationSucceeded)
                {
                    senderAsTextBox.MoveFocus(new TraversalRequest(direction));
                }
            }
        }

        /// <summary>
        /// Runs the byproduct reference check as focus is about to leave the box. Focus is held
        /// while the check runs and passes on only when it succeeds.
        /// </summary>
        private async void ByproductReference_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender == null) return;
            if (sender is not System.Windows.Controls.TextBox senderAsTextBox) return;

            if (_byproductFocusChangeAllowed) return;

            e.Handled = true;
            var newFocus = e.NewFocus;

            var operationSucceeded = await _viewModel.OnByproductReferenceLostFocus();

            if(operationSucceeded)
            {
                _byproductFocusChangeAllowed = true;
                try
                {
                    newFocus?.Focus();
                }
                finally
                {
                    _byproductFocusChangeAllowed = false;
                }
            }
        }

        /// <summary>
        /// Returns the view model's end-of-line result unchanged to the caller.
        /// </summary>
        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            var result = await _viewModel.OnEndOfLine();

            return result;
        }

        /// <summary>
        /// Closes this window when the view model asks for it. Nothing is returned to the opener.
        /// </summary>
        private void ViewModel_RequestClose()
        {
            Close();
        }
    }
}
