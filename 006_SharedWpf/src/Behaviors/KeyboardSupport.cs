/*
 * Turns a TextBox into a touch-friendly field. Setting IsKeyboardEnabled makes the box read-only
 * and intercepts its mouse presses. A press opens a modal numeric keypad when the box's InputScope
 * includes Digits, and an on-screen keyboard otherwise. Each dialog starts from the current text
 * and the Title value, and the TextBox's window owns it. When the user confirms, the result is
 * written back, the Text binding is pushed to its source, and the optional Command runs with
 * CommandParameter if it can execute. Presses that land inside a Button in the TextBox's visual
 * tree are left to WPF.
 */
using Shared.Wpf.Dialogs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Shared.Wpf.Behaviors;

public static class KeyboardSupport
{
    /// <summary>
    /// Optional command run after a dialog result has been written back; it is skipped when null or
    /// when CanExecute returns false.
    /// </summary>
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached(
            "Command",
            typeof(ICommand),
            typeof(KeyboardSupport),
            new PropertyMetadata(null));

    public static ICommand GetCommand(DependencyObject obj) => (ICommand)obj.GetValue(CommandProperty);
    public static void SetCommand(DependencyObject obj, ICommand value) => obj.SetValue(CommandProperty, value);

    public static readonly DependencyProperty CommandParameterProperty =
        DependencyProperty.RegisterAttached(
            "CommandParameter",
            typeof(object),
            typeof(KeyboardSupport),
            new PropertyMetadata(null));

    public static object GetCommandParameter(DependencyObject obj) => obj.GetValue(CommandParameterProperty);

    public static void SetCommandParameter(DependencyObject obj, object value) => obj.SetValue(CommandParameterProperty, value);


    /// <summary>
    /// Caption passed to either dialog; it defaults to an empty string rather than null.
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.RegisterAttached(
            "Title",
            typeof(string),
            typeof(KeyboardSupport),
            new PropertyMetadata(string.Empty));

    public static string GetTitle(DependencyObject obj)
    {
        return (string)obj.GetValue(TitleProperty);
    }

    public static void SetTitle(DependencyObject obj, string value)
    {
        obj.SetValue(TitleProperty, value);
    }

    /// <summary>
    /// Only TextBox targets react to this flag; other element types are ignored in
    /// OnIsKeyboardEnabledChanged.
    /// </summary>
    public static readonly DependencyProperty IsKeyboardEnabledProperty =
        DependencyProperty.RegisterAttached(
            "IsKeyboardEnabled",
            typeof(bool),
            typeof(KeyboardSupport),
            new PropertyMetadata(false, OnIsKeyboardEnabledChanged));

    public static bool GetIsKeyboardEnabled(DependencyObject obj) => (bool)obj.GetValue(IsKeyboardEnabledProperty);

    public static void SetIsKeyboardEnabled(DependencyObject obj, bool value) => obj.SetValue(IsKeyboardEnabledProperty, value);

    /// <summary>
    /// Pushes the text to its bound source before running the command, so the command sees the
    /// value the dialog just produced rather than the previous one.
    /// </summary>
    static void ExecuteCommand(TextBox textBox)
    {
        // The null check covers a Text property with no binding, in which case only the command
        // runs.
        textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

        var command = GetCommand(textBox);
        if (command == null) return;

        var param = GetCommandParameter(textBox);

        if (command.CanExecute(param))
            command.Execute(param);
    }

    /// <summary>
    /// The callback fires only when the value actually changes, so the handler is not attached
    /// twice; turning the flag off detaches it but leaves IsReadOnly set to true.
    /// </summary>
    private static void OnIsKeyboardEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBox textBox) return;

        if ((bool)e.NewValue)
        {
            // Read-only blocks direct typing, so new text arrives only through the dialogs.
            textBox.IsReadOnly = true;
            textBox.PreviewMouseDown += TextBox_MouseDown;
        }
        else
        {
            textBox.PreviewMouseDown -= TextBox_MouseDown;
        }
    }

    private static void TextBox_MouseDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not TextBox textBox)
            return;

        // 1) Ignore clicks on any Button (Y,M,D spinner arrows, etc.)
        if (e.OriginalSource is DependencyObject d &&
            FindAncestor<Button>(d) is not null)
        {
            return;   // let WPF handle it
        }

        // 2) Handle the click ourselves
        e.Handled = true;

        // 3) Decide which dialog to use *after* we know it wasn't a Button
        bool isDigitsInput =
                textBox.InputScope?.Names is IList scopes &&
                scopes.Cast<InputScopeName>()
                     .Any(n => n.NameValue == InputScopeNameValue.Digits);

        // Deferred at Background priority, so the modal dialog opens after the current mouse input
        // has been processed rather than inside the PreviewMouseDown handler.
        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
        {
            if (isDigitsInput)
                ShowNumericKeypad(textBox);
            else
                ShowOnScreenKeyboard(textBox);

            textBox.Focusable = true;

        }), DispatcherPriority.Background);
    }

    /// <summary>
    /// Unlike the keyboard path, focus is restored only after the command has run, and no Enter key
    /// press is simulated.
    /// </summary>
    private static void ShowNumericKeypad(TextBox textBox)
    {
        var parent = Window.GetWindow(textBox);
        var dialog = new NumericKeypadDialog(textBox.Text, GetTitle(textBox))
        {
            Owner = parent
        };

        if (dialog.ShowDialog() == true)
        {
            textBox.Text = dialog.Result;
            // Places the caret after the last character; a null Result gives index 0.
            textBox.CaretIndex = dialog.Result?.Length ?? 0;

            ExecuteCommand(textBox);
        }

        textBox.Focus();
    }

    private static void ShowOnScreenKeyboard(TextBox textBox)
    {
        var parent = Window.GetWindow(textBox);
        var dialog = new OnScreenKeyboardDialog(textBox.Text, GetTitle(textBox))
        {
            Owner = parent
        };

        if (dialog.ShowDialog() == true)
        {
            // restore logical focus explicitly
            textBox.Focus();

            textBox.Text = dialog.Result;
            textBox.CaretIndex = textBox.Text?.Length ?? 0;

            ExecuteCommand(textBox);

            // After the command runs, a real Enter key press is injected through the input
            // simulator and goes to whatever holds keyboard focus, which the Focus call above
            // makes the TextBox.
            SendKey(WindowsInput.Native.VirtualKeyCode.RETURN);
        }

        textBox.Focus();
    }

    /// <summary>
    /// Creates a new simulator for each press; KeyPress sends a key down followed by a key up.
    /// </summary>
    private static void SendKey(WindowsInput.Native.VirtualKeyCode key)
    {
        var sim = new WindowsInput.InputSimulator();
        sim.Keyboard.KeyPress(key);
    }

    /// <summary>
    /// Walks visual parents upward from the clicked element and returns the first element of type
    /// T, including the start element itself, or null once the root is passed.
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject? current)
        where T : DependencyObject
    {
        while (current != null)
        {
            if (current is T match)
                return match;

            // non-visual elements make GetParent throw, so guard it
            try { current = VisualTreeHelper.GetParent(current); }
            catch { current = null; }
        }
        return null;
    }
}
