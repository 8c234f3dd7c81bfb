/*
 * A WPF control that keeps a GTIN string in sync with its split form: a body and a one-character
 * check digit. Text and Body changes both go through ApplyText, which strips non-digits, splits or
 * completes the value, writes Body, CheckDigit and Text back, and updates IsValid. A shared flag
 * stops those write-backs from re-entering the change callbacks.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Shared.Util;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Wpf.Components;

[TemplatePart(Name = "PART_BodyBox", Type = typeof(TextBox))]
[TemplatePart(Name = "PART_CheckDigitBox", Type = typeof(TextBox))]
[ObservableObject]
public partial class GtinTextBox : Control
{
    /// <summary>
    /// Set while ApplyText runs, so the Text and Body callbacks raised by its own SetCurrentValue
    /// calls return at once instead of parsing again.
    /// </summary>
    private bool _isUpdating;
    
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(nameof(Text), typeof(string), typeof(GtinTextBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextChanged));

    [ObservableProperty] private bool isValid;

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
    
    /// <summary>
    /// With force false, input that already validates is split so its last digit is the check
    /// digit, e.g. 13 digits become 12 plus 1. Otherwise the whole input is kept as the body and a
    /// check digit from GtinUtil is added.
    /// </summary>
    private static (string body, string checkDigit) ParseGtin(string gtin, bool force)
    {
        if (string.IsNullOrWhiteSpace(gtin)) return (string.Empty, string.Empty);
        
        if (!force && GtinUtil.Validate(gtin))
        {
            var body = gtin[..^1];
            var digit = gtin[^1].ToString();
            return (body, digit);
        }
        
        var checkDigit = GtinUtil.CalculateCheckDigit(gtin);
        return (gtin, checkDigit);
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctl = (GtinTextBox)d;
        if (ctl._isUpdating) return;

        ctl._isUpdating = true;
        ctl.ApplyText(e.NewValue as string ?? string.Empty, false);
        ctl._isUpdating = false;
    }

    private void ApplyText(string text, bool force)
    {
        // Non-digits are removed before parsing, so "400-638" is handled as "400638".
        text = DigitsOnly(text);

        var (body, checkDigit) = ParseGtin(text, force);

        // SetCurrentValue leaves any bindings on these properties in place, where SetValue would
        // replace them.
        SetCurrentValue(BodyProperty, body);
        SetCurrentValue(CheckDigitProperty, checkDigit);
        SetCurrentValue(TextProperty, body + checkDigit);
        IsValid = GtinUtil.Validate(body + checkDigit);
    }

    public static readonly DependencyProperty BodyProperty =
        DependencyProperty.Register(
            nameof(Body),
            typeof(string),
            typeof(GtinTextBox),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnBodyChanged,
                CoerceBody));
    
    public string Body
    {
        get => (string)this.GetValue(BodyProperty);
        set => this.SetValue(BodyProperty, value);
    }

    /// <summary>
    /// Runs before Body is stored, so Body never holds non-digits; a null or non-string value
    /// becomes empty.
    /// </summary>
    private static object CoerceBody(DependencyObject d, object baseValue)
    {
        return DigitsOnly(baseValue is string s ? s : string.Empty);
    }

    private static void OnBodyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctl = (GtinTextBox)d;
        if (ctl._isUpdating) return;

        ctl._isUpdating = true;
        // Force is true, so a new body always gets a fresh check digit instead of its last digit
        // being read as one.
        ctl.ApplyText(e.NewValue as string ?? string.Empty, true);
        ctl._isUpdating = false;
    }
    
    /// <summary>
    /// No change callback: writing CheckDigit directly does not update Text or IsValid.
    /// </summary>
    public static readonly DependencyProperty CheckDigitProperty =
        DependencyProperty.Register(nameof(CheckDigit), typeof(string), typeof(GtinTextBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, null, null));
    
    public string CheckDigit
    {
        get => (string)GetValue(CheckDigitProperty);
        set => SetValue(CheckDigitProperty, value);
    }

    static GtinTextBox()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(GtinTextBox),
            new FrameworkPropertyMetadata(typeof(GtinTextBox)));
    }

    private static string DigitsOnly(string s) => new(s.Where(char.IsDigit).ToArray());
}
