/*
 * Hosts a UserDetailVM built from an optional user id, gives the view model a reference back to
 * this window, and binds it as the data context; cancelling just closes the window.
 */
using System;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class UserDetailWindow : BackofficeWindow
{
    private readonly UserDetailVM _viewModel;

    public UserDetailWindow(Guid? userId = null)
    {
        InitializeComponent();
        // A missing id reaches the view model as null.
        _viewModel = new UserDetailVM(userId);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    private void CancelClick(object sender, System.Windows.RoutedEventArgs e)
    {
        Close();
    }
}
