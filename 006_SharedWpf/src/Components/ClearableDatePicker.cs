/*
 * Extends DatePicker with a clear button and a hook that can stop the calendar from opening. The
 * template part named ClearButton sets SelectedDate to null. ClearVisibility is recomputed from
 * SelectedDate whenever the template is applied or the date changes, so a template can bind the
 * button's visibility to it. When the drop-down opens, OpenPickerCommand receives an
 * OpenPickerContext and may set Cancel to shut the calendar again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Shared.Wpf.Components
{
    [ObservableObject]
    public partial class ClearableDatePicker : DatePicker
    {
        /// <summary>
        /// Null by default, in which case the calendar opens with no check.
        /// </summary>
        public static readonly DependencyProperty OpenPickerCommandProperty =
            DependencyProperty.Register(
                nameof(OpenPickerCommand),
                typeof(ICommand),
                typeof(ClearableDatePicker),
                new PropertyMetadata(null));

        public ICommand OpenPickerCommand
        {
            get => (ICommand)GetValue(OpenPickerCommandProperty);
            set => SetValue(OpenPickerCommandProperty, value);
        }

        static ClearableDatePicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ClearableDatePicker),
                new FrameworkPropertyMetadata(typeof(ClearableDatePicker)));
        }

        /// <summary>
        /// The toolkit generates a public ClearVisibility property with change notification from
        /// this field; it is Collapsed exactly when SelectedDate is null.
        /// </summary>
        [ObservableProperty]
        private Visibility clearVisibility = Visibility.Collapsed;

        private Button? _clearButton;

        public override void OnApplyTemplate()
        {
            // Detach from the previous template's button first, otherwise applying the template
            // again would leave a handler on the old button.
            if (_clearButton != null)
                _clearButton.Click -= ClearButton_Click;

            base.OnApplyTemplate();

            _clearButton = GetTemplateChild("ClearButton") as Button;
            if (_clearButton != null)
                _clearButton.Click += ClearButton_Click;

            // SelectedDate can be set before the template exists, so the visibility is synced here
            // as well as on date changes.
            ClearVisibility = SelectedDate == null ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            SelectedDate = null;
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            ClearVisibility = SelectedDate == null ? Visibility.Collapsed : Visibility.Visible;
        }

        protected override void OnCalendarOpened(RoutedEventArgs e)
        {
            if (OpenPickerCommand is {} command)
            {
                var context = new OpenPickerContext(this);
                
                if (command.CanExecute(context))
                {
                    command.Execute(context);
                    
                    // The command cancels by setting Cancel; the drop-down is then closed and base
                    // is skipped, so CalendarOpened is not raised.
                    if (context.Cancel)
                    {
                        IsDropDownOpen = false;
                        if (e.RoutedEvent != null)
                            e.Handled = true;
                        return;
                    }
                }
            }
            
            base.OnCalendarOpened(e);
        }
    }
    
    public class OpenPickerContext
    {
        public DatePicker Picker { get; }
        public bool Cancel { get; set; }
        
        public OpenPickerContext(DatePicker picker)
        {
            Picker = picker;
        }
    }
}
