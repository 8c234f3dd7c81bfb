/*
 * Shows one customer shipping address in a modal dialog. The view model is built from the address
 * passed in, or from null when none is given. On RequestClose the returned address is stored in
 * Result and DialogResult ends the dialog, so the caller reads Result after ShowDialog.
 */
using Backoffice.UI.ViewModels;
using System.Windows;
using System.Windows.Controls;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    /// <summary>
    /// Lógica interna para CustomerShippingAddressDetailDialog.xaml
    /// </summary>
    public partial class CustomerShippingAddressDetailDialog : BackofficeWindow
    {
        /// <summary>
        /// Stays null until the view model raises RequestClose, and may still be null after it,
        /// since the view model chooses the value.
        /// </summary>
        public CustomerAddress? Result;
        private readonly CustomerShippingAddressDetailVM _viewModel;

        public CustomerShippingAddressDetailDialog(CustomerAddress? customerShippingAddress = null)
        {
            InitializeComponent();
            _viewModel = new CustomerShippingAddressDetailVM(customerShippingAddress);
            _viewModel.Window = this;
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, CustomerAddress? result)
        {
            Result = result;
            // Setting DialogResult on a window opened with ShowDialog closes it, and ShowDialog
            // returns this value.
            DialogResult = hasResult;
        }
    }
}
