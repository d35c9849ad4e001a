// Stand-in for the Silverlight SDK's DatePicker and AutoCompleteBox (System.Windows.Controls.dll,
// System.Windows.Controls.Input.dll) and the toolkit's TimePicker: the values the user would pick
// or type are kept, the picker's text follows its value and back, change events fire; the
// AutoCompleteBox offers the items that match the text typed as the real control does
// (Populating, FilterMode/ItemFilter, the drop-down opens on matches). Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;

namespace System.Windows.Controls
{
    public enum DatePickerFormat { Long, Short }

    public class DatePicker : Control
    {
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(DateTime?), typeof(DatePicker), new PropertyMetadata(null, OnSelectedDateChanged));
        public static readonly DependencyProperty DisplayDateProperty = DependencyProperty.Register("DisplayDate", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTime.Today));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(DatePicker), new PropertyMetadata("", OnTextChanged));

        private bool syncing;

        public DateTime? SelectedDate { get { return (DateTime?)GetValue(SelectedDateProperty); } set { SetValue(SelectedDateProperty, value); } }
        public DateTime DisplayDate { get { return (DateTime)GetValue(DisplayDateProperty); } set { SetValue(DisplayDateProperty, value); } }
        public DatePickerFormat SelectedDateFormat { get; set; } = DatePickerFormat.Short;

        /// <summary>The date as the box shows it; typing a date selects it, a text that is no date clears the selection.</summary>
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }

        public event EventHandler<SelectionChangedEventArgs> SelectedDateChanged;

        private string Format(DateTime d)
        {
            return d.ToString(SelectedDateFormat == DatePickerFormat.Long ? "D" : "d", CultureInfo.CurrentCulture);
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
            if (now.HasValue) p.DisplayDate = now.Value;
            if (!p.syncing)
            {
                p.syncing = true;
                try { p.Text = now.HasValue ? p.Format(now.Value) : ""; }
                finally { p.syncing = false; }
            }
            if (p.SelectedDateChanged != null)
            {
                var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
                var added = now == null ? new object[0] : new object[] { now.Value };
                p.SelectedDateChanged(p, new SelectionChangedEventArgs(removed, added) { OriginalSource = p });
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

    public enum AutoCompleteFilterMode
    {
        None = 0, StartsWith = 1, StartsWithCaseSensitive = 2, StartsWithOrdinal = 3, StartsWithOrdinalCaseSensitive = 4,
        Contains = 5, ContainsCaseSensitive = 6, ContainsOrdinal = 7, ContainsOrdinalCaseSensitive = 8,
        Equals = 9, EqualsCaseSensitive = 10, EqualsOrdinal = 11, EqualsOrdinalCaseSensitive = 12, Custom = 13,
    }

    public delegate bool AutoCompleteFilterPredicate<T>(string search, T item);

    public class PopulatingEventArgs : RoutedEventArgs
    {
        public PopulatingEventArgs(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void PopulatingEventHandler(object sender, PopulatingEventArgs e);

    /// <summary>A text box that offers the items matching the text typed.</summary>
    public class AutoCompleteBox : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AutoCompleteBox), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AutoCompleteBox), new PropertyMetadata("", OnTextChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(AutoCompleteBox), new PropertyMetadata(null, OnSelectedItemChanged));
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(AutoCompleteBox), new PropertyMetadata(false));

        private readonly List<object> view = new List<object>();
        private bool settingText;
        private bool populating;

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public bool IsDropDownOpen { get { return (bool)GetValue(IsDropDownOpenProperty); } set { SetValue(IsDropDownOpenProperty, value); } }

        public AutoCompleteFilterMode FilterMode { get; set; } = AutoCompleteFilterMode.StartsWith;
        public AutoCompleteFilterPredicate<object> ItemFilter { get; set; }
        public int MinimumPrefixLength { get; set; } = 1;
        public string ValueMemberPath { get; set; }

        public event RoutedEventHandler TextChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event PopulatingEventHandler Populating;

        /// <summary>The text an item puts into the box: its ValueMemberPath value, else the item as text.</summary>
        private string TextOf(object item)
        {
            object v = ItemsControl.MemberValue(item, ValueMemberPath);
            return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>Ends a population that a Populating handler cancelled to fill the items itself.</summary>
        public void PopulateComplete()
        {
            populating = false;
            RefreshView();
            IsDropDownOpen = view.Count > 0 && (Text ?? "").Length >= MinimumPrefixLength;
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var a = (AutoCompleteBox)d;
            var oldNotifier = e.OldValue as INotifyCollectionChanged;
            if (oldNotifier != null) oldNotifier.CollectionChanged -= a.OnSourceCollectionChanged;
            var notifier = e.NewValue as INotifyCollectionChanged;
            if (notifier != null) notifier.CollectionChanged += a.OnSourceCollectionChanged;
            if (!a.populating) a.RefreshView();
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!populating) RefreshView();
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var a = (AutoCompleteBox)d;
            if (a.TextChanged != null) a.TextChanged(a, new RoutedEventArgs { OriginalSource = a });
            if (a.settingText) return;
            string text = (string)e.NewValue ?? "";
            // the item whose text is the text typed becomes the selected one; another text selects nothing
            object match = null;
            foreach (object o in Enumerate(a.ItemsSource))
                if (string.Equals(a.TextOf(o), text, StringComparison.CurrentCulture)) { match = o; break; }
            a.settingText = true;
            try { a.SelectedItem = match; }
            finally { a.settingText = false; }
            if (text.Length < a.MinimumPrefixLength)
            {
                a.IsDropDownOpen = false;
                return;
            }
            var populatingArgs = new PopulatingEventArgs(text) { OriginalSource = a };
            if (a.Populating != null) a.Populating(a, populatingArgs);
            if (populatingArgs.Cancel)
            {
                a.populating = true; // the handler calls PopulateComplete when it has set the items
                return;
            }
            a.PopulateComplete();
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var a = (AutoCompleteBox)d;
            if (!a.settingText)
            {
                a.settingText = true;
                try { a.Text = e.NewValue == null ? a.Text : a.TextOf(e.NewValue); }
                finally { a.settingText = false; }
                a.IsDropDownOpen = false;
            }
            if (a.SelectionChanged != null)
            {
                var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
                var added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
                a.SelectionChanged(a, new SelectionChangedEventArgs(removed, added) { OriginalSource = a });
            }
        }

        /// <summary>The items that the drop-down offers for the current text.</summary>
        private void RefreshView()
        {
            view.Clear();
            string search = Text ?? "";
            foreach (object o in Enumerate(ItemsSource))
                if (Matches(search, o)) view.Add(o);
        }

        private bool Matches(string search, object item)
        {
            if (FilterMode == AutoCompleteFilterMode.None) return true;
            if (ItemFilter != null) return ItemFilter(search, item);
            return TextMatches(FilterMode, search, TextOf(item));
        }

        private static bool TextMatches(AutoCompleteFilterMode mode, string search, string text)
        {
            if (search == null || text == null) return false;
            CompareInfo ci = CultureInfo.CurrentCulture.CompareInfo;
            switch (mode)
            {
                case AutoCompleteFilterMode.StartsWith: return text.StartsWith(search, StringComparison.CurrentCultureIgnoreCase);
                case AutoCompleteFilterMode.StartsWithCaseSensitive: return text.StartsWith(search, StringComparison.CurrentCulture);
                case AutoCompleteFilterMode.StartsWithOrdinal: return text.StartsWith(search, StringComparison.OrdinalIgnoreCase);
                case AutoCompleteFilterMode.StartsWithOrdinalCaseSensitive: return text.StartsWith(search, StringComparison.Ordinal);
                case AutoCompleteFilterMode.Contains: return ci.IndexOf(text, search, CompareOptions.IgnoreCase) >= 0;
                case AutoCompleteFilterMode.ContainsCaseSensitive: return ci.IndexOf(text, search, CompareOptions.None) >= 0;
                case AutoCompleteFilterMode.ContainsOrdinal: return text.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
                case AutoCompleteFilterMode.ContainsOrdinalCaseSensitive: return text.IndexOf(search, StringComparison.Ordinal) >= 0;
                case AutoCompleteFilterMode.Equals: return string.Equals(text, search, StringComparison.CurrentCultureIgnoreCase);
                case AutoCompleteFilterMode.EqualsCaseSensitive: return string.Equals(text, search, StringComparison.CurrentCulture);
                case AutoCompleteFilterMode.EqualsOrdinal: return string.Equals(text, search, StringComparison.OrdinalIgnoreCase);
                case AutoCompleteFilterMode.EqualsOrdinalCaseSensitive: return string.Equals(text, search, StringComparison.Ordinal);
                default: return true;
            }
        }

        private static IEnumerable<object> Enumerate(IEnumerable source)
        {
            if (source == null) yield break;
            foreach (object o in source) yield return o;
        }
    }
}
