/*
 * Code-behind for a WPF login dialog driven by a LoginWindowViewModel. The constructor subscribes
 * to the view model's events: RequestClose stores the result and closes the dialog, and the clear
 * events empty the PIN or password box. On-screen keypad buttons add characters to the PIN box.
 * The login buttons read the boxes directly and pass their contents to the view model's commands.
 * The window also stays centred when resized and focuses the first input of whichever panel
 * becomes visible.
 */
using Shared.Client.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Client.Wpf.Windows;

/// <summary>
/// Interaction logic for LoginWindow.xaml
/// </summary>
public partial class LoginWindow : Window
{
    /// <summary>
    /// Only CloseWindow assigns this, so it stays null if the window closes any other way.
    /// </summary>
    public LoginWindowResult? Result;

    /// <summary>
    /// This constructor skips InitializeComponent, so the XAML controls are never created; only the
    /// view-model constructor gives a working window.
    /// </summary>
    public LoginWindow()
    {
    }

    public LoginWindow(LoginWindowViewModel viewModel)
    {
        InitializeComponent();
        viewModel.RequestClose += CloseWindow;
        viewModel.ClearPin += () => pinBox.Clear();
        viewModel.ClearPassword += () => passwordBox.Clear();
        DataContext = viewModel;
        this.SizeChanged += LoginWindow_SizeChanged;

        // Auto-focus on first textbox when visible
        BackofficeStackPanel.IsVisibleChanged += BackofficeStackPanel_IsVisibleChanged;
        TouchStackPanel.IsVisibleChanged += TouchStackPanel_IsVisibleChanged;
    }

    private void BackofficeStackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is true)
        {
            // Focus is queued at Input priority so it runs after the visibility change has been
            // processed.
            Dispatcher.BeginInvoke(new Action(() => 
            {
                UsernameTextBox.Focus();
            }), System.Windows.Threading.DispatcherPriority.Input);
        }
    }

    private void TouchStackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is true)
        {
            Dispatcher.BeginInvoke(new Action(() => 
            {
                pinBox.Focus();
            }), System.Windows.Threading.DispatcherPriority.Input);
        }
    }

    private void LoginWindow_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (e.HeightChanged)
        {
            // Worked example: if the height grows from 400 to 500, Top drops by 50, so the
            // window's centre stays where it was.
            Top += (e.PreviousSize.Height - e.NewSize.Height) / 2;
        }

        if (e.WidthChanged)
        {
            Left += (e.PreviousSize.Width - e.NewSize.Width) / 2;
        }
    }

    private void CloseWindow(bool dialogResult, LoginWindowResult loginWindowResult)
    {
        Result = loginWindowResult;
        // Setting DialogResult closes a dialog shown with ShowDialog, so Result is assigned first.
        DialogResult = dialogResult;
    }

    private void Key_Click(object sender, RoutedEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        var button = sender as Button;
        if (button == null)
        {
            return;
        }

        // The button's label, such as "7", becomes the appended character.
        var key = button.Content.ToString();

        pinBox.Password += key;
    }

    private void Backspace_Click(object sender, RoutedEventArgs e)
    {
        if (sender == null)
        {
            return;
        }

        if (!(sender is Button))
        {
            return;
        }

        if (string.IsNullOrEmpty(pinBox.Password))
        {
            return;
        }

        // Drops the last character, so "1234" becomes "123"; the empty check above keeps Length -
        // 1 from going negative.
        pinBox.Password = pinBox.Password.Substring(0, pinBox.Password.Length - 1);
    }

    private void BackofficeLoginButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is LoginWindowViewModel viewModel)
        {
            viewModel.BackofficeLoginCommand.Execute(passwordBox.Password);
        }
    }

    private async void TouchLoginButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is LoginWindowViewModel viewModel)
        {
            await viewModel.TouchLoginCommand.ExecuteAsync(pinBox.Password);
        }
    }
}
