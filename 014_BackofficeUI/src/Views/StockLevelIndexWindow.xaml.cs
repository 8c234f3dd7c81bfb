/*
 * Code-behind for the StockLevelIndexVM view model. After the XAML is built, it resolves that view
 * model from the service locator, gives it this window through Window, and makes it the
 * DataContext.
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
    /// Interaction logic for StockLevelIndexWindow.xaml
    /// </summary>
    public partial class StockLevelIndexWindow : BackofficeWindow
    {
        public StockLevelIndexWindow()
        {
            InitializeComponent();
            var vm = ServiceLocator.GetRequiredService<StockLevelIndexVM>();
            // Window is set before DataContext, so the view model already holds this window when
            // it becomes the binding source.
            vm.Window = this;
            DataContext = vm;
        }
    }
}
