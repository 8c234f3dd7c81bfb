/*
 * Works as a modal customer picker. It builds its own search view model from an optional filter
 * and include list and binds it. When the view model raises RequestClose, the chosen customer goes
 * into Result and DialogResult ends the dialog. The view model is disposed asynchronously once the
 * window has closed.
 */
using System.Windows;
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class CustomerSearchWindow: BackofficeWindow
    {
        /// <summary>
        /// Read by the caller after ShowDialog returns. It stays null until RequestClose delivers a
        /// customer.
        /// </summary>
        public Customer? Result;

        public CustomerSearchWindow(CustomerFilter? filter = null, string[]? includes = null)
        {
            var viewModel = new CustomerSearchVM(filter, includes) { Window = this };
            DataContext = viewModel;
            viewModel.RequestClose += ViewModel_RequestClose;
            Closed += async (_, _) => await viewModel.DisposeAsync();

            // Here the DataContext is already set when the XAML loads, so bindings resolve against
            // the view model straight away.
            InitializeComponent();
        }

        private void ViewModel_RequestClose(bool hasResult, Customer? result)
        {
            Result = result;
            DialogResult = hasResult;
        }
    }
}
