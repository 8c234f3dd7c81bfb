/*
 * Receives its MainWindowVM through the constructor, gives it this window, its close event and the
 * DataContext, and awaits the view model's InitializeAsync only after the window's Loaded event
 * has fired.
 */
using System.Windows;
using Backoffice.UI.ViewModels;

namespace Backoffice.UI.Views;

/// <summary>
/// Back-office main window: the menu of MainWindowVM.
/// </summary>
public partial class MainWindow : Window
{
    private readonly MainWindowVM _viewModel;

    public MainWindow(MainWindowVM viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        _viewModel.Window = this;
        _viewModel.RequestClose += Close;
        DataContext = _viewModel;
        Loaded += MainWindow_Loaded;
    }

    private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
        await _viewModel.InitializeAsync();
    }
}
