/*
 * Traceability window. After the XAML is built, it resolves TraceabilityVM from the service
 * locator, gives the view model this window through Window, and binds to it.
 */
using Backoffice.UI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for TraceabilitySimpleWindow.xaml
/// </summary>
public partial class TraceabilityWindow : BackofficeWindow
{

    public TraceabilityWindow()
    {
        InitializeComponent();
        var vm = ServiceLocator.GetRequiredService<TraceabilityVM>();
        vm.Window = this;
        DataContext = vm;
    }
}
