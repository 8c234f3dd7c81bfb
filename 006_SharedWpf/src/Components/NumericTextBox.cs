/*
 * A WPF TextBox that only accepts text forming a number, or the start of one, under the
 * AllowNegative and AllowDecimal settings, checking both typed and pasted input. When the template
 * is applied, a Text binding that isn't already Explicit is replaced by a copy with an Explicit
 * trigger, and the original trigger is remembered. The control then pushes values to the source
 * itself. It does so while typing, but only if the original trigger was PropertyChanged and the
 * value parses and differs from the source. It also pushes on lost focus, after rewriting the text
 * to suit the bound property's type, which is found by reflection or TypeDescriptor.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;

namespace Shared.Wpf.Components;

public class NumericTextBox : TextBox
{
	public static readonly DependencyProperty AllowNegativeProperty =
		DependencyProperty.Register(nameof(AllowNegative), typeof(bool), typeof(NumericTextBox),
			new PropertyMetadata(false));

	public static readonly DependencyProperty AllowDecimalProperty =
		DependencyProperty.Register(nameof(AllowDecimal), typeof(bool), typeof(NumericTextBox),
			new PropertyMetadata(false));

	public bool AllowNegative
	{
		get => (bool)GetValue(AllowNegativeProperty);
		set => SetValue(AllowNegativeProperty, value);
	}

	public bool AllowDecimal
	{
		get => (bool)GetValue(AllowDecimalProperty);
		set => SetValue(AllowDecimalProperty, value);
	}

	/// <summary>
	/// Trigger of the Text binding seen in OnApplyTemplate; it stays null when no binding existed
	/// then, and OnTextChanged and OnLostFocus then never push to the source.
	/// </summary>
	private UpdateSourceTrigger? _updateSourceTrigger;

	static NumericTextBox()
	{
		DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericTextBox),
			new FrameworkPropertyMetadata(typeof(NumericTextBox)));
	}

	public NumericTextBox()
	{
		// Pasting does not raise PreviewTextInput, so pasted text needs this separate check.
		DataObject.AddPastingHandler(this, OnPasting);
	}

	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();

		var originalBinding = BindingOperations.GetBinding(this, TextProperty);
		if (originalBinding == null) return;

		// The original trigger is saved before cloning, because the clone always carries Explicit.
		_updateSourceTrigger = originalBinding.UpdateSourceTrigger;

		if (originalBinding.UpdateSourceTrigger != UpdateSourceTrigger.Explicit)
		{
			// A Binding in use can't be changed, so a copy with an Explicit trigger takes its
			// place and this control decides when the source is updated.
			SetBinding(TextProperty, CloneBinding(originalBinding));
		}
	}

	protected override void OnPreviewTextInput(TextCompositionEventArgs e)
	{
		base.OnPreviewTextInput(e);
		// Marked handled in every case, so the TextBox never inserts characters itself; accepted
		// input is written into Text below instead.
		e.Handled = true;

		if (IsReadOnly)
			return;

		var proposed = GetProposedText(e.Text);

		if (!IsPartialNumber(proposed))
			return;

		// Setting Text does not keep the caret, so it is placed after the inserted text: "12" with
		// caret at 1 and "5" typed gives "152" with caret at 2.
		int caret = SelectionStart;
		Text = proposed;
		SelectionStart = caret + e.Text.Length;
	}

	private void OnPasting(object sender, DataObjectPastingEventArgs e)
	{
		// Paste with no text data is cancelled outright.
		if (!e.DataObject.GetDataPresent(DataFormats.UnicodeText))
		{
			e.CancelCommand();
			return;
		}

		var pastedText = (string)e.DataObject.GetData(DataFormats.UnicodeText) ?? string.Empty;
		// Filtering runs before the check, e.g. "-1,234.5" with both flags gives "-1.2345";
		// pasting "-5" inside "12" gives "1-52", which fails and cancels.
		var filtered = FilterToNumeric(pastedText);
		var proposed = GetProposedText(filtered);

		if (!IsPartialNumber(proposed))
		{
			e.CancelCommand();
			return;
		}

		// The data object is swapped so the TextBox inserts the filtered text, not the clipboard
		// text.
		e.DataObject = new DataObject(DataFormats.UnicodeText, filtered);
		e.FormatToApply = DataFormats.UnicodeText;
	}

	protected override void OnTextChanged(TextChangedEventArgs e)
	{
		base.OnTextChanged(e);

		// Only PropertyChanged is emulated here; other triggers wait for OnLostFocus.
		if (_updateSourceTrigger is not UpdateSourceTrigger.PropertyChanged)
			return;

		var be = GetBindingExpression(TextProperty);
		if (be == null)
			return;

		// States such as "", "-" or "3." are not pushed while the user is still typing.
		if (!IsParsableNumber(Text))
			return;

		// Skips writing back a value equal to the source, e.g. typing "1.0" while a double source
		// already holds 1.
		if (IsNoNumericChange(be, Text))
			return;

		be.UpdateSource();
	}

	protected override void OnLostFocus(RoutedEventArgs e)
	{
		base.OnLostFocus(e);

		if (_updateSourceTrigger is null) return;

		var be = GetBindingExpression(TextProperty);
		if (be == null) return;

		// Text is set to the normalized form before UpdateSource, so the source receives that
		// form: "12." bound to int becomes "12", and "" becomes "0".
		Text = NormalizeForBoundType(be);
		be.UpdateSource();
	}

	private string NormalizeForBoundType(BindingExpression be)
	{
		string text = (Text ?? string.Empty).Trim();

		// Trims trailing '.' and '-' so "-3." parses as -3 and "-" falls to the empty case.
		text = text.TrimEnd('.', '-');

		if (string.IsNullOrWhiteSpace(text))
			return "0";

		// Unknown types, unhandled types such as byte, and values that don't parse (e.g.
		// "99999999999" for an int) all become "0".
		if (!TryGetBoundType(be, out var type))
			return "0";

		var underlying = Nullable.GetUnderlyingType(type) ?? type;

		if (!TryParseTextAsType(text, underlying, out var value))
			return "0";

		return FormatInvariant(value);
	}

	private string GetProposedText(string insertion)
	{
		// A typed or pasted comma becomes '.', the only separator IsPartialNumber accepts; the
		// length is unchanged, so caret arithmetic holds.
		insertion = (insertion ?? string.Empty).Replace(',', '.');
		int start = SelectionStart;
		int length = SelectionLength;
		// Replaces the current selection with the insertion: "1234" with selection start 1, length
		// 2 and "9" gives "194".
		return (Text ?? string.Empty).Remove(start, length).Insert(start, insertion);
	}

	/// <summary>
	/// Keeps digits, a '-' only as the first kept character, and only the first '.' or ',' (as
	/// '.'); all other characters are dropped.
	/// </summary>
	private string FilterToNumeric(string s)
	{
		var sb = new System.Text.StringBuilder();
		bool sawDecimal = false;
		bool sawMinus = false;

		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];

			if (!sawMinus && AllowNegative && sb.Length == 0 && c == '-')
			{
				sb.Append('-');
				sawMinus = true;
				continue;
			}

			if (!sawDecimal && AllowDecimal && (c == '.' || c == ','))
			{
				sb.Append('.');
				sawDecimal = true;
				continue;
			}

			if (char.IsDigit(c))
				sb.Append(c);
		}

		return sb.ToString();
	}

	private bool IsParsableNumber(string s)
	{
		if (!IsPartialNumber(s)) return false;
		if (string.IsNullOrEmpty(s)) return false;

		// The last character must be a digit, which rejects "-" and "2."; empty text is rejected
		// above even though IsPartialNumber accepts it.
		if (!char.IsDigit(s[^1])) return false;

		return true;
	}

	/// <summary>
	/// Accepts empty text so the box can be cleared, an optional leading '-', at most one '.', and
	/// otherwise digits; "-" and ".5" pass.
	/// </summary>
	private bool IsPartialNumber(string s)
	{
		if (string.IsNullOrEmpty(s)) return true;

		int index = 0;

		// When negatives are off, a leading '-' is left for the loop, which rejects it.
		if (AllowNegative && s.StartsWith("-", StringComparison.Ordinal))
			index = 1;

		bool decimalSeen = false;

		for (; index < s.Length; index++)
		{
			char c = s[index];
			if (!decimalSeen && AllowDecimal && c == '.')
			{
				decimalSeen = true;
				continue;
			}

			if (!char.IsDigit(c)) return false;
		}

		return true;
	}

	private Binding CloneBinding(Binding binding)
	{
		var cloned = new Binding
		{
			Mode = binding.Mode,
			NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated,
			NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated,
			NotifyOnValidationError = binding.NotifyOnValidationError,
			Path = binding.Path,
			UpdateSourceTrigger = UpdateSourceTrigger.Explicit,
			UpdateSourceExceptionFilter = binding.UpdateSourceExceptionFilter,
			IsAsync = binding.IsAsync,
			ValidatesOnDataErrors = binding.ValidatesOnDataErrors,
			ValidatesOnExceptions = binding.ValidatesOnExceptions,
			ValidatesOnNotifyDataErrors = binding.ValidatesOnNotifyDataErrors,
			Converter = binding.Converter,
			ConverterCulture = binding.ConverterCulture,
			BindsDirectlyToSource = binding.BindsDirectlyToSource,
			AsyncState = binding.AsyncState,
			ConverterParameter = binding.ConverterParameter,
			XPath = binding.XPath
		};
		cloned.Delay = binding.Delay;
		cloned.StringFormat = binding.StringFormat;
		cloned.FallbackValue = binding.FallbackValue;
		cloned.TargetNullValue = binding.TargetNullValue;

		// RelativeSource, ElementName and Source exclude each other in WPF, so only the one that
		// is set is copied.
		if (binding.RelativeSource != null) cloned.RelativeSource = binding.RelativeSource;
		if (!string.IsNullOrEmpty(binding.ElementName)) cloned.ElementName = binding.ElementName;
		if (binding.Source != null) cloned.Source = binding.Source;

		foreach (var rule in binding.ValidationRules)
			cloned.ValidationRules.Add(rule);

		return cloned;
	}

	/// <summary>
	/// Returns false, so the source is updated, whenever the type, parsed text or current value
	/// can't be found, or the current value is null.
	/// </summary>
	private bool IsNoNumericChange(BindingExpression be, string text)
	{
		if (!TryGetBoundType(be, out var type))
			return false;

		var underlying = Nullable.GetUnderlyingType(type) ?? type;

		if (!TryParseTextAsType(text, underlying, out var parsed))
			return false;

		if (!TryGetCurrentBoundValue(be, out var current))
			return false;
		if (current == null) return false;

		return NumericEquals(underlying, current, parsed);
	}

	private static bool TryParseTextAsType(string text, Type type, out object value)
	{
		// Placeholder so the out value is assigned; callers only read it when true is returned.
		// Types other than int, long, short, float, double, decimal and string are never parsed.
		value = 0;

		text = (text ?? String.Empty).Replace(',', '.');

		if (type == typeof(string))
		{
			value = text; return true;
		}

		if (type == typeof(long))
		{
			if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l))
			{
				value = l; return true;
			}

			return false;
		}

		if (type == typeof(short))
		{
			if (short.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out short sh))
			{
				value = sh; return true;
			}

			return false;
		}

		if (type == typeof(float))
		{
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float fl))
			{
				value = fl; return true;
			}

			return false;
		}

		if (type == typeof(int))
		{
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
			{
				value = i; return true;
			}

			return false;
		}

		if (type == typeof(double))
		{
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
			{
				value = d; return true;
			}

			return false;
		}

		if (type == typeof(decimal))
		{
			if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal m))
			{
				value = m; return true;
			}

			return false;
		}

		return false;
	}

	/// <summary>
	/// int and decimal compare exactly; double uses a tolerance of 1e-12 times the larger
	/// magnitude, at least 1, so 1e15 and 1e15+0.5 (tolerance 1000) count as equal; other types use
	/// object.Equals on the boxed values.
	/// </summary>
	private static bool NumericEquals(Type type, object a, object b)
	{
		if (type == typeof(int)) return (int)a == (int)b;
		if (type == typeof(decimal)) return (decimal)a == (decimal)b;

		if (type == typeof(double))
		{
			double da = (double)a, db = (double)b;
			double scale = Math.Max(1d, Math.Max(Math.Abs(da), Math.Abs(db)));
			return Math.Abs(da - db) <= 1e-12 * scale;
		}

		return object.Equals(a, b);
	}

	private static string FormatInvariant(object value)
	{
		// Invariant culture keeps '.' as the separator, matching what IsPartialNumber accepts, so
		// 1.5 formats as "1.5".
		return value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : (value.ToString() ?? "0");
	}

	/// <summary>
	/// Tries the resolved source and property name first, then falls back to walking the binding
	/// path.
	/// </summary>
	private static bool TryGetBoundType(BindingExpression be, out Type boundType)
	{
		boundType = null!;

		var src = be.ResolvedSource;
		var srcName = be.ResolvedSourcePropertyName;

		if (src != null && !string.IsNullOrWhiteSpace(srcName))
		{
			if (TryGetMemberType(src, srcName, out boundType))
				return true;
		}

		return TryResolveLeafFromPath(be, out _, out _, out boundType);
	}

	private static bool TryGetCurrentBoundValue(BindingExpression be, out object value)
	{
		value = null!;

		var src = be.ResolvedSource;
		var srcName = be.ResolvedSourcePropertyName;

		if (src != null && !string.IsNullOrWhiteSpace(srcName))
		{
			if (TryGetMemberValue(src, srcName, out value))
				return true;
		}

		if (!TryResolveLeafFromPath(be, out var owner, out var leafName, out _))
			return false;

		return TryGetMemberValue(owner, leafName, out value);
	}

	/// <summary>
	/// Starts at DataItem, or ResolvedSource when that is null, and follows each dotted segment but
	/// the last: for "Order.Quantity" it reads Order, then returns that object, "Quantity" and its
	/// type.
	/// </summary>
	private static bool TryResolveLeafFromPath(
		BindingExpression be,
		out object owner,
		out string leafName,
		out Type leafType)
	{
		owner = null!;
		leafName = string.Empty;
		leafType = null!;

		var path = be.ParentBinding?.Path?.Path;
		if (string.IsNullOrWhiteSpace(path))
			return false;

		owner = be.DataItem ?? be.ResolvedSource;
		if (owner == null) return false;

		var parts = path.Split('.');
		if (parts.Length == 0) return false;

		for (int i = 0; i < parts.Length - 1; i++)
		{
			var part = parts[i];
			if (string.IsNullOrWhiteSpace(part)) return false;
			if (!TryGetMemberValue(owner, part, out var next))
				return false;

			owner = next;
			if (owner == null) return false;
		}

		leafName = parts[^1];
		if (string.IsNullOrWhiteSpace(leafName))
			return false;

		if (!TryGetMemberType(owner, leafName, out leafType))
			return false;

		return true;
	}

	/// <summary>
	/// Reflection covers instance properties, public or not; TypeDescriptor then covers properties
	/// supplied by a custom type descriptor.
	/// </summary>
	private static bool TryGetMemberValue(object obj, string name, out object value)
	{
		value = null;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		var prop = obj.GetType().GetProperty(name, flags);
		if (prop != null)
		{
			value = prop.GetValue(obj);
			return true;
		}

		var pd = TypeDescriptor.GetProperties(obj)[name];
		if (pd != null)
		{
			value = pd.GetValue(obj);
			return true;
		}

		return false;
	}

	private static bool TryGetMemberType(object obj, string name, out Type type)
	{
		type = null;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		var prop = obj.GetType().GetProperty(name, flags);
		if (prop != null)
		{
			type = prop.PropertyType;
			return true;
		}

		var pd = TypeDescriptor.GetProperties(obj)[name];
		if (pd != null)
		{
			type = pd.PropertyType;
			return true;
		}

		return false;
	}
}
