/*
 * Egg grader product picker: the optional includes go to the search view model, and its close
 * request places the chosen product in Result before setting DialogResult.
 */
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class EggGraderProductSearchDialog : TerminalDialog
{
    public EggGraderProduct? Result;

    public EggGraderProductSearchDialog(string[]? includes = null)
    {
        var viewModel = new EggGraderProductSearchViewModel(includes);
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
