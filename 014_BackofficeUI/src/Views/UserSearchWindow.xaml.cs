using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

public partial class UserSearchWindow : BackofficeWindow
{
    public User Result;

    public UserSearchWindow()
    {
        // Created outside the container, which would otherwise keep every disposable view model
        // until the application exits; the window disposes it when it closes.
        var viewModel = ActivatorUtilities.CreateInstance<UserSearchVM>(ServiceLocator.ServiceProvider);
        viewModel.Window = this;
        DataContext = viewModel;
        // Subscribing before InitializeComponent means the handler is attached before any
        // XAML-driven logic can raise the event.
        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, User? result)
    {
        // Result is set before DialogResult, because setting DialogResult closes a window opened
        // with ShowDialog.
        Result = result;
        // WPF throws if DialogResult is set on a window that was not opened with ShowDialog.
        DialogResult = hasResult;
    }
}
