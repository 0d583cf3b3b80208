// Stand-in for Telerik's WPF controls: RadDateTimePicker, on WPF's DatePicker.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Telerik's date and time picker on WPF's <see cref="DatePicker"/>: <see cref="SelectedValue"/> follows SelectedDate,
    /// and text the DatePicker cannot read goes to <see cref="ParseDateTimeValue"/>.
    /// </summary>
    public class RadDateTimePicker : DatePicker
    {
        /// <summary>
        /// Identifies <see cref="SelectedValue"/>.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register("SelectedValue", typeof(DateTime?), typeof(RadDateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DatePicker)d).SelectedDate = (DateTime?)e.NewValue));

        /// <summary>
        /// Occurs when typed text is to be read as a date; a handler sets Result and IsParsingSuccessful.
        /// </summary>
        public event EventHandler<ParseDateTimeEventArgs> ParseDateTimeValue;

        /// <summary>
        /// Gets or sets whether the date, the time or both are picked (the DatePicker picks the date).
        /// </summary>
        public InputMode InputMode { get; set; }

        /// <summary>
        /// Gets or sets the picked date.
        /// </summary>
        public DateTime? SelectedValue
        {
            get { return (DateTime?)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            SetCurrentValue(SelectedValueProperty, SelectedDate);
        }

        protected override void OnDateValidationError(DatePickerDateValidationErrorEventArgs e)
        {
            ParseDateTimeEventArgs args = new ParseDateTimeEventArgs(e.Text);
            ParseDateTimeValue?.Invoke(this, args);
            if (args.IsParsingSuccessful)
            {
                SetCurrentValue(SelectedDateProperty, args.Result);
                return;
            }
            base.OnDateValidationError(e);
        }
    }

    /// <summary>
    /// What <see cref="RadDateTimePicker"/> picks.
    /// </summary>
    public enum InputMode
    {
        DatePicker,
        TimePicker,
        DateTimePicker
    }

    /// <summary>
    /// Arguments of <see cref="RadDateTimePicker.ParseDateTimeValue"/>.
    /// </summary>
    public class ParseDateTimeEventArgs : EventArgs
    {
        public ParseDateTimeEventArgs(string textToParse)
        {
            TextToParse = textToParse;
        }

        /// <summary>
        /// Gets the typed text.
        /// </summary>
        public string TextToParse { get; private set; }

        /// <summary>
        /// Gets or sets the date read from the text.
        /// </summary>
        public DateTime? Result { get; set; }

        /// <summary>
        /// Gets or sets whether <see cref="Result"/> was read from the text.
        /// </summary>
        public bool IsParsingSuccessful { get; set; }
    }
}
