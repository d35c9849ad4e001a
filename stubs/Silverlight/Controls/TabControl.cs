// Stand-in for the Silverlight SDK's TabControl and TabItem (System.Windows.Controls.dll): the
// first tab is selected once there are tabs; only the selected tab's content is in the visual
// tree (loaded), as only it is shown; selecting a tab (SelectedIndex, SelectedItem or the tab's
// IsSelected) raises SelectionChanged. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public class TabControl : Selector
    {
        /// <summary>The content of the selected tab: what the control shows.</summary>
        public object SelectedContent
        {
            get
            {
                var tab = SelectedItem as TabItem;
                return tab != null ? tab.Content : SelectedItem;
            }
        }

        /// <summary>With tabs and none selected, the first enabled visible one is selected.</summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (SelectedIndex >= 0) return;
            for (int i = 0; i < Items.Count; i++)
            {
                var tab = Items[i] as TabItem;
                if (tab == null || (tab.IsEnabled && tab.Visibility == Visibility.Visible))
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }
    }

    public class TabItem : ContentControl, ISelectableItem
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(TabItem), new PropertyMetadata(null, OnHeaderChanged));
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(TabItem), new PropertyMetadata(false, OnIsSelectedChanged));

        private bool quiet;

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public bool IsSelected { get { return (bool)GetValue(IsSelectedProperty); } set { SetValue(IsSelectedProperty, value); } }

        /// <summary>Content is shown only while the tab is selected (or when the tab stands alone).</summary>
        private bool ShowsContent { get { return IsSelected || !(Parent is TabControl); } }

        void ISelectableItem.SetSelectedQuietly(bool selected)
        {
            quiet = true;
            try { IsSelected = selected; }
            finally { quiet = false; }
        }

        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Detach(e.OldValue);
            Attach(d, e.NewValue);
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tab = (TabItem)d;
            var content = tab.Content as FrameworkElement;
            if (content != null && tab.IsLoaded)
            {
                if ((bool)e.NewValue) content.RaiseLoadedTree();
                else content.RaiseUnloadedTree();
            }
            var owner = tab.Parent as Selector;
            if (!tab.quiet && owner != null) owner.ContainerSelectionChanged(tab, (bool)e.NewValue);
        }

        internal override void AttachContent(object oldContent, object newContent)
        {
            Detach(oldContent);
            var fe = newContent as FrameworkElement;
            if (fe == null) return;
            fe.Parent = this;
            if (IsLoaded && ShowsContent) fe.RaiseLoadedTree();
        }

        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            var header = Header as UIElement;
            if (header != null) yield return header;
            var content = Content as UIElement;
            if (content != null && ShowsContent) yield return content;
        }
    }
}
