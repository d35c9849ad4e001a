// Stand-in for the toolkit's HeaderedContentControl, Expander and BusyIndicator, the SDK's Label
// (System.Windows.Controls.Data.Input.dll) and the SilverlightContrib GroupBox: header and content
// are kept (and are in the visual tree when they are elements), Expander raises Expanded/Collapsed
// when IsExpanded changes, BusyIndicator keeps IsBusy and BusyContent. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class HeaderedContentControl : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(HeaderedContentControl), new PropertyMetadata(null, OnHeaderChanged));

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Detach(e.OldValue);
            Attach(d, e.NewValue);
        }

        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            var header = Header as UIElement;
            if (header != null) yield return header;
            foreach (var c in base.GetVisualChildren()) yield return c;
        }
    }

    public class Expander : HeaderedContentControl
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(Expander), new PropertyMetadata(false, OnIsExpandedChanged));

        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }

        public event RoutedEventHandler Expanded;
        public event RoutedEventHandler Collapsed;

        protected virtual void OnExpanded() { if (Expanded != null) Expanded(this, new RoutedEventArgs { OriginalSource = this }); }
        protected virtual void OnCollapsed() { if (Collapsed != null) Collapsed(this, new RoutedEventArgs { OriginalSource = this }); }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var x = (Expander)d;
            if ((bool)e.NewValue) x.OnExpanded();
            else x.OnCollapsed();
        }
    }

    /// <summary>The toolkit's busy indicator: while IsBusy, BusyContent is shown over the content.</summary>
    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));
        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata(null));

        public bool IsBusy { get { return (bool)GetValue(IsBusyProperty); } set { SetValue(IsBusyProperty, value); } }
        public object BusyContent { get { return GetValue(BusyContentProperty); } set { SetValue(BusyContentProperty, value); } }
    }

    /// <summary>The SDK's label: shows its content (a text, usually).</summary>
    public class Label : ContentControl { }
}

namespace SilverlightContrib.Controls
{
    /// <summary>SilverlightContrib's group box: a framed content with a header.</summary>
    public class GroupBox : System.Windows.Controls.HeaderedContentControl { }
}
