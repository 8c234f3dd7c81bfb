using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class EmployeeSearchWindow : BackofficeWindow
{
    public Employee Result;

    public EmployeeSearchWindow()
    {
        // The view model is bound before InitializeComponent. Unlike the other windows, it gets no
        // Window reference.
        EmployeeSearchVM viewModel = ServiceLocator.GetRequiredService<EmployeeSearchVM>();
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;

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
