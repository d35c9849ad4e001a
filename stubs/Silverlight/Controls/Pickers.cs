// Stand-in for the Silverlight SDK's DatePicker and AutoCompleteBox (System.Windows.Controls.dll,
// System.Windows.Controls.Input.dll) and the toolkit's TimePicker: the values the user would pick
// or type are kept, the date picker's text follows its date and back. Nothing is drawn.
using System;
using System.Collections;
using System.Globalization;

namespace System.Windows.Controls
{
    public class DatePicker : Control
    {
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime?), typeof(DatePicker), new PropertyMetadata(null, OnSelectedDateChanged));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(DatePicker), new PropertyMetadata("", OnTextChanged));

        private bool syncing;

        public DateTime? SelectedDate { get { return (DateTime?)GetValue(SelectedDateProperty); } set { SetValue(SelectedDateProperty, value); } }

        /// <summary>The date as the box shows it; typing a date selects it, a text that is no date clears the selection.</summary>
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }

        private string Format(DateTime d)
        {
            return d.ToString("d", CultureInfo.CurrentCulture);
        }

        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var p = (DatePicker)d;
            var now = (DateTime?)e.NewValue;
            if (now.HasValue && now.Value.TimeOfDay != TimeSpan.Zero)
            {
                p.SelectedDate = now.Value.Date; // the picker selects dates
                return;
            }
            if (!p.syncing)
            {
                p.syncing = true;
                try { p.Text = now.HasValue ? p.Format(now.Value) : ""; }
                finally { p.syncing = false; }
            }
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var p = (DatePicker)d;
            if (p.syncing) return;
            var text = ((string)e.NewValue ?? "").Trim();
            DateTime parsed;
            p.syncing = true;
            try
            {
                if (text.Length > 0 && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
                    p.SelectedDate = parsed.Date;
                else
                    p.SelectedDate = null;
            }
            finally { p.syncing = false; }
        }
    }

    /// <summary>The toolkit's time picker: Value holds the time picked (its date part is kept as given).</summary>
    public class TimePicker : Control
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime?), typeof(TimePicker), new PropertyMetadata(null));

        public DateTime? Value { get { return (DateTime?)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
    }

    /// <summary>A text box that offers items to pick: its items, text and selected item are kept.</summary>
    public class AutoCompleteBox : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AutoCompleteBox), new PropertyMetadata(null));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AutoCompleteBox), new PropertyMetadata(""));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(AutoCompleteBox), new PropertyMetadata(null));

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
    }
}
