/*
 * Window for one supplier. It is bound to a SupplierDetailVM built for the given id, or a null id
 * when none is passed, and it closes when the view model raises RequestClose.
 */
using System;

using Backoffice.UI.ViewModels;
using CloneExtensions;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for SupplierDetailWindow.xaml
    /// </summary>
    public partial class SupplierDetailWindow : BackofficeWindow
    {
        private readonly SupplierDetailVM _viewModel;

        public SupplierDetailWindow(Guid? supplierId = null)
        {
            InitializeComponent();
            _viewModel = new SupplierDetailVM(supplierId);
            _viewModel.Window = this;
            DataContext = _viewModel;
            // The window's parameterless Close method is subscribed as a method group, so
            // RequestClose must be a delegate that takes no arguments.
            _viewModel.RequestClose += Close;
        }
    }
}
