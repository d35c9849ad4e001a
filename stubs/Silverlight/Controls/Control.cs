// Stand-in for the base controls of Silverlight's System.Windows.Controls: content, children and
// text are kept so that the host can print the tree; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Control), new PropertyMetadata(null));

        public bool IsEnabled { get { return (bool)GetValue(IsEnabledProperty); } set { SetValue(IsEnabledProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        /// <summary>
        /// BorderBrush through FontFamily are plain properties here. In Silverlight they are
        /// dependency properties, so styles and bindings can set them.
        /// </summary>
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public Thickness Padding { get; set; }
        public double FontSize { get; set; } = 11;
        public FontWeight FontWeight { get; set; }
        public FontFamily FontFamily { get; set; }

        /// <summary>The element that has the keyboard focus.</summary>
        internal static Control Focused { get; private set; }

        /// <summary>
        /// Only IsEnabled and Visibility are checked before focus moves. Silverlight also refuses
        /// focus, returning false, to a control whose IsTabStop is false or that is not in the live
        /// visual tree.
        /// </summary>
        public bool Focus()
        {
            if (!IsEnabled || Visibility != Visibility.Visible) return false;
            var old = Focused;
            Focused = this;
            if (old != null && old != this) old.RaiseLostFocus();
            if (old != this) RaiseGotFocus();
            return true;
        }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, OnContentChanged));

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var cc = (ContentControl)d;
            cc.AttachContent(e.OldValue, e.NewValue);
            cc.OnContentChanged(e.OldValue, e.NewValue);
        }

        /// <summary>Puts new content under this control (a tab item keeps the content of an unselected tab unloaded).</summary>
        internal virtual void AttachContent(object oldContent, object newContent)
        {
            Detach(oldContent);
            Attach(this, newContent);
        }

        protected virtual void OnContentChanged(object oldContent, object newContent) { }

        /// <summary>
        /// Only UIElement content becomes a child here. In Silverlight, the template's
        /// ContentPresenter also shows other content, such as a string shown as text.
        /// </summary>
        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            var ui = Content as UIElement;
            if (ui != null) yield return ui;
        }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, OnContentChanged));

        public UIElement Content { get { return (UIElement)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Detach(e.OldValue);
            Attach(d, e.NewValue);
        }

        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            if (Content != null) yield return Content;
        }
    }

    /// <summary>A list of child elements that sets each child's parent as it is added.</summary>
    public class UIElementCollection : ObservableCollection<UIElement>
    {
        private readonly DependencyObject owner;

        internal UIElementCollection(DependencyObject owner) { this.owner = owner; }

        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            FrameworkElement.Attach(owner, item);
        }

        protected override void SetItem(int index, UIElement item)
        {
            FrameworkElement.Detach(this[index]);
            base.SetItem(index, item);
            FrameworkElement.Attach(owner, item);
        }

        protected override void RemoveItem(int index)
        {
            var old = this[index];
            base.RemoveItem(index);
            FrameworkElement.Detach(old);
        }

        protected override void ClearItems()
        {
            var old = new List<UIElement>(this);
            base.ClearItems();
            foreach (var o in old) FrameworkElement.Detach(o);
        }
    }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        private UIElementCollection children;

        public UIElementCollection Children { get { return children ?? (children = new UIElementCollection(this)); } }
        public Brush Background { get; set; }

        internal override IEnumerable<UIElement> GetVisualChildren() { return Children; }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), new PropertyMetadata(0));
        public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));
        public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));

        public Collection<RowDefinition> RowDefinitions { get; } = new Collection<RowDefinition>();
        public Collection<ColumnDefinition> ColumnDefinitions { get; } = new Collection<ColumnDefinition>();

        public static int GetRow(FrameworkElement element) { return (int)element.GetValue(RowProperty); }
        public static void SetRow(FrameworkElement element, int value) { element.SetValue(RowProperty, value); }
        public static int GetColumn(FrameworkElement element) { return (int)element.GetValue(ColumnProperty); }
        public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
        public static int GetRowSpan(FrameworkElement element) { return (int)element.GetValue(RowSpanProperty); }
        public static void SetRowSpan(FrameworkElement element, int value) { element.SetValue(RowSpanProperty, value); }
        public static int GetColumnSpan(FrameworkElement element) { return (int)element.GetValue(ColumnSpanProperty); }
        public static void SetColumnSpan(FrameworkElement element, int value) { element.SetValue(ColumnSpanProperty, value); }
    }

    public sealed class RowDefinition : DependencyObject
    {
        public GridLength Height { get; set; } = new GridLength(1, GridUnitType.Star);
        public double MinHeight { get; set; }
        public double MaxHeight { get; set; } = double.PositiveInfinity;
    }

    public sealed class ColumnDefinition : DependencyObject
    {
        public GridLength Width { get; set; } = new GridLength(1, GridUnitType.Star);
        public double MinWidth { get; set; }
        public double MaxWidth { get; set; } = double.PositiveInfinity;
    }

    public enum Orientation { Vertical, Horizontal }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        private UIElement child;

        public UIElement Child
        {
            get { return child; }
            set { Detach(child); child = value; Attach(this, value); }
        }

        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public CornerRadius CornerRadius { get; set; }
        public Thickness Padding { get; set; }

        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            if (child != null) yield return child;
        }
    }

    [ContentProperty("Text")]
    public class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(""));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public Brush Foreground { get; set; }
        public double FontSize { get; set; } = 11;
        public FontWeight FontWeight { get; set; }
        public FontFamily FontFamily { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
    }

    public enum TextTrimming { None, WordEllipsis }

    public class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata("", OnTextChanged));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public bool IsReadOnly { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }

        public event TextChangedEventHandler TextChanged;

        public void SelectAll() { SelectionStart = 0; SelectionLength = (Text ?? "").Length; }
        /// <summary>
        /// Start and length are stored as given. Silverlight's TextBox throws on a negative start
        /// or length and keeps the selection within the text.
        /// </summary>
        public void Select(int start, int length) { SelectionStart = start; SelectionLength = length; }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = (TextBox)d;
            if (tb.TextChanged != null) tb.TextChanged(tb, new TextChangedEventArgs { OriginalSource = tb });
        }
    }

    public class TextChangedEventArgs : RoutedEventArgs { }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class Image : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), new PropertyMetadata(null));

        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        /// <summary>
        /// Stretch defaults to None here, the enum's first value, while Silverlight's Image
        /// defaults to Uniform.
        /// </summary>
        public Stretch Stretch { get; set; }
    }

    /// <summary>Validation error of a binding, as ValidationScope and the dialogs collect them.</summary>
    public class ValidationError
    {
        public ValidationError(object errorContent, Exception exception) { ErrorContent = errorContent; Exception = exception; }
        public object ErrorContent { get; private set; }
        public Exception Exception { get; private set; }
    }

    public enum ValidationErrorEventAction { Added, Removed }

    public class ValidationErrorEventArgs : RoutedEventArgs
    {
        public ValidationErrorEventArgs(ValidationErrorEventAction action, ValidationError error) { Action = action; Error = error; }
        public ValidationErrorEventAction Action { get; private set; }
        public ValidationError Error { get; private set; }
        public bool Handled { get; set; }
    }
}

namespace System.Windows
{
    public struct FontWeight
    {
        internal int Weight { get; set; }
    }

    public static class FontWeights
    {
        public static FontWeight Normal { get { return new FontWeight { Weight = 400 }; } }
        public static FontWeight Bold { get { return new FontWeight { Weight = 700 }; } }
    }
}

namespace System.Windows.Media
{
    public enum Stretch { None, Fill, Uniform, UniformToFill }

    public class FontFamily
    {
        public FontFamily(string familyName) { Source = familyName; }
        public string Source { get; private set; }
    }
}
