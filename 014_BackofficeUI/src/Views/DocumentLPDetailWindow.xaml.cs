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
    public partial class DocumentLPDetailWindow : BackofficeWindow
    {
        private readonly DocumentLPDetailVM _viewModel;
        private bool _byproductCheckRunning;
        private bool _byproductFocusReleased;

        /// <summary>
        /// A null documentId is passed unchanged to the view model, which decides whether the
        /// window edits an existing document or starts a new one.
        /// </summary>
        public DocumentLPDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentLPDetailVM(documentId);
            _viewModel.Window = this;
            // Subscribed before DataContext is set, so a close request raised during binding still
            // reaches Close.
            _viewModel.RequestClose += ViewModel_RequestClose;

            DataContext = _viewModel;
        }

        /// <summary>
        /// Tab or Enter in a reference box runs the reference check. The key is marked handled and
        /// focus moves on only when the check succeeds.
        /// </summary>
        private async void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;
            if (sender is not System.Windows.Controls.TextBox senderAsTextBox) return;

            // Trigger async logic before the focus actually leaves the textbox
            if (e.Key.ToString() == "Tab" || e.Key == Key.Enter)
            {
                e.Handled = true;
                var direction = e.Key.ToString() == "Tab" && (Keyboard.Modifiers & ModifierKeys.Shift) != 0
                    ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                var operationSucceeded = await _viewModel.OnReferenceLostFocus();

                if (operationSucceeded)
                {
                    senderAsTextBox.MoveFocus(new TraversalRequest(direction));
                }
            }
        }

        /// <summary>
        /// Fires before focus leaves the byproduct reference box. Focus is held in the box while
        /// the check runs and passes to the new target only when the check succeeds.
        /// </summary>
        private async void ByproductReference_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender == null) return;
            if (sender is not System.Windows.Controls.TextBox senderAsTextBox) return;

            if (_byproductFocusReleased || _byproductCheckRunning) return;

            e.Handled = true;
            var newFocus = e.NewFocus;
            bool operationSucceeded;
            _byproductCheckRunning = true;
            try
            {
                operationSucceeded = await _viewModel.OnByproductReferenceLostFocus();
            }
            finally
            {
                _byproductCheckRunning = false;
            }

            if(operationSucceeded)
            {
                _byproductFocusReleased = true;
                Keyboard.Focus(newFocus);
                _byproductFocusReleased = false;
            }
        }

        /// <summary>
        /// Gives the grid's end-of-line decision to the view model. The returned bool is passed
        /// back unchanged.
        /// </summary>
        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            var result = await _viewModel.OnEndOfLine();

            return result;
        }

        /// <summary>
        /// Lets the view model close a non-modal window without holding a reference to it.
        /// </summary>
        private void ViewModel_RequestClose()
        {
            Close();
        }
    }
}
