/*
 * Supplier index window. It resolves SupplierIndexVM from the service locator, gives the view
 * model this window through Window, and makes it the DataContext once the XAML is built.
 */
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
    /// Interaction logic for SupplierIndexWindow.xaml
    /// </summary>
    public partial class SupplierIndexWindow : BackofficeWindow
    {
        public SupplierIndexWindow()
        {
            InitializeComponent();
            var vm = ServiceLocator.GetRequiredService<SupplierIndexVM>();
            vm.Window = this;
            DataContext = vm;
        }
    }
}
