using System.Windows;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views.Dialogs;

/// <summary>
/// Simple yes/no confirmation of the legal identity returned by the EU VIES VAT database.
/// </summary>
public partial class ViesConfirmationDialog : BackofficeWindow
{
    public ViesConfirmationDialog(string vatNumber, string name, string address)
    {
        InitializeComponent();
        // Anonymous-type properties are read-only, so the XAML bindings to them must be one-way.
        DataContext = new
        {
            VatNumber = vatNumber,
            Name = name,
            Address = address
        };
    }

    private void Confirm_Click(object sender, RoutedEventArgs e)
    {
        // Closing the window any other way makes ShowDialog return false, the same as Cancel.
        DialogResult = true;
        Close();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }
}
