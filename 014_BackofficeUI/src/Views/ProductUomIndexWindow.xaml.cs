/*
 * Code-behind for the product unit-of-measure index window. It resolves ProductUomIndexVM from the
 * service locator, gives the view model this window through its Window property, and makes it the
 * binding source.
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
    /// Interaction logic for ProductUomIndexWindow.xaml
    /// </summary>
    public partial class ProductUomIndexWindow : BackofficeWindow
    {
        public ProductUomIndexWindow()
        {
            InitializeComponent();
            var vm = ServiceLocator.GetRequiredService<ProductUomIndexVM>();
            // InitializeComponent has already run, so the XAML elements exist before the view
            // model is attached.
            vm.Window = this;
            DataContext = vm;
        }
    }
}
