/*
 * Hosts the employee index: EmployeeIndexVM is resolved from the service locator, given this
 * window and bound as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class EmployeeIndexWindow : BackofficeWindow
{
    public EmployeeIndexWindow()
    {
        InitializeComponent();

        EmployeeIndexVM viewModel = ServiceLocator.GetRequiredService<EmployeeIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
