/*
 * Wraps the egg grader product search view model in a modal backoffice window. When the view model
 * raises RequestClose, the chosen product is stored in Result and DialogResult is set, which
 * closes the dialog.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;
using System.Windows;

namespace Shared.Client.Wpf.BackofficeWindows;
public partial class EggGraderProductSearchWindow : BackofficeWindow
{
    public EggGraderProduct? Result;
    public EggGraderProductSearchWindow(string[]? includes = null)
    {
        EggGraderProductSearchViewModel viewModel = new(includes);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }
    private void ViewModel_RequestClose(bool hasResult, EggGraderProduct? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
