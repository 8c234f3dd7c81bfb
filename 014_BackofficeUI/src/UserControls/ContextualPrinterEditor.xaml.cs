/*
 * Declares the bindable surface of a printer-picking control: two boolean flags, two printer lists
 * and two selected values. The lists are typed as plain IEnumerable, so any collection can be
 * bound. They stay null until a host sets them. The two selection properties bind two-way by
 * default, so a consumer's binding gets the user's pick back without declaring Mode=TwoWay. Apart
 * from loading its markup, the class has no logic of its own: every property is a thin wrapper
 * over GetValue and SetValue.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.Runtime.CompilerServices;

namespace Backoffice.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ContextualPrinterEditor.xaml
    /// </summary>
    public partial class ContextualPrinterEditor : System.Windows.Controls.UserControl
    {
        public ContextualPrinterEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to false, so handheld-specific behaviour is off unless a host binds or sets it.
        /// </summary>
        public static readonly DependencyProperty IsHandheldProperty =
            DependencyProperty.Register("IsHandheld", typeof(bool), typeof(ContextualPrinterEditor), new PropertyMetadata(false));
        public bool IsHandheld
        {
            get => (bool)GetValue(IsHandheldProperty);
            set => SetValue(IsHandheldProperty, value);
        }

        /// <summary>
        /// Also defaults to false when the host leaves it unset.
        /// </summary>
        public static readonly DependencyProperty IsOwnTerminalProperty =
            DependencyProperty.Register("IsOwnTerminal", typeof(bool), typeof(ContextualPrinterEditor), new PropertyMetadata(false));
        public bool IsOwnTerminal
        {
            get => (bool)GetValue(IsOwnTerminalProperty);
            set => SetValue(IsOwnTerminalProperty, value);
        }

        public static readonly DependencyProperty PrintersProperty =
            DependencyProperty.Register("Printers", typeof(IEnumerable), typeof(ContextualPrinterEditor), new PropertyMetadata(null));
        public IEnumerable Printers
        {
            get => (IEnumerable)GetValue(PrintersProperty);
            set => SetValue(PrintersProperty, value);
        }

        /// <summary>
        /// Kept separate from Printers so that a terminal choice and a general printer choice can
        /// come from different sources.
        /// </summary>
        public static readonly DependencyProperty TerminalPrintersProperty =
            DependencyProperty.Register("TerminalPrinters", typeof(IEnumerable), typeof(ContextualPrinterEditor), new PropertyMetadata(null));
        public IEnumerable TerminalPrinters
        {
            get => (IEnumerable)GetValue(TerminalPrintersProperty);
            set => SetValue(TerminalPrintersProperty, value);
        }

        // These will be bound to by the consumers, and correspond to the current selections
        public static readonly DependencyProperty PrinterValueProperty =
            DependencyProperty.Register("PrinterValue", typeof(object), typeof(ContextualPrinterEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object PrinterValue
        {
            get => GetValue(PrinterValueProperty);
            set => SetValue(PrinterValueProperty, value);
        }

        /// <summary>
        /// Registered like PrinterValue with BindsTwoWayByDefault, so both selections flow back to
        /// their bound sources.
        /// </summary>
        public static readonly DependencyProperty TerminalPrinterValueProperty =
            DependencyProperty.Register("TerminalPrinterValue", typeof(object), typeof(ContextualPrinterEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object TerminalPrinterValue
        {
            get => GetValue(TerminalPrinterValueProperty);
            set => SetValue(TerminalPrinterValueProperty, value);
        }
    }
}
