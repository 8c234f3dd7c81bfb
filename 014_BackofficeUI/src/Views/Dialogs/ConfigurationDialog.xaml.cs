using System.Windows;
using Backoffice.UI.ViewModels;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Shown at start while the connection settings are missing or wrong; DialogResult is true when
/// they were saved.
/// </summary>
public partial class ConfigurationDialog : Window
{
    public ConfigurationDialog(ConfigurationViewModel viewModel)
    {
        InitializeComponent();
        viewModel.RequestClose += dialogResult => DialogResult = dialogResult;
        DataContext = viewModel;
    }
}
