/*
 * Shows an employee through an EmployeeDetailVM built from the optional customerId. The view
 * model's RequestClose event is wired straight to the window's Close method.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class EmployeeDetailWindow : BackofficeWindow
{
    private readonly EmployeeDetailVM _viewModel;

    public EmployeeDetailWindow(Guid? customerId = null)
    {
        InitializeComponent();

        _viewModel = new EmployeeDetailVM(customerId);
        _viewModel.Window = this;
        DataContext = _viewModel;

        _viewModel.RequestClose += Close;
    }
}
