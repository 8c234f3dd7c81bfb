using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Backoffice.UI.Views;

public partial class EmployeeSearchWindow : BackofficeWindow
{
    public Employee Result;

    public EmployeeSearchWindow()
    {
        // The view model is bound before InitializeComponent. Unlike the other windows, it gets no
        // Window reference.
        // Created outside the container, which would otherwise keep every disposable view model
        // until the application exits; the window disposes it when it closes.
        EmployeeSearchVM viewModel = ActivatorUtilities.CreateInstance<EmployeeSearchVM>(ServiceLocator.ServiceProvider);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();

        InitializeComponent();
    }

    /// <summary>
    /// Result is stored before DialogResult, because setting DialogResult closes the modal dialog.
    /// </summary>
    private void ViewModel_RequestClose(bool hasResult, Employee result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
