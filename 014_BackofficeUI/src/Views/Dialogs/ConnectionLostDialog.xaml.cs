/*
 * Dialog window bound to a new ConnectionLostVM; its quit handler shuts down the entire
 * application.
 */
using System.Windows;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

public partial class ConnectionLostDialog : BackofficeWindow
{
    public ConnectionLostDialog()
    {
        InitializeComponent();
        DataContext = new ViewModels.ConnectionLostVM();
    }

    private void Quit_Click(object sender, RoutedEventArgs e)
    {
        // Ends the whole application, not just this dialog.
        Application.Current.Shutdown();
    }
}
