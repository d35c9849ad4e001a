// Stand-in for Silverlight's System.Windows.Media.VisualTreeHelper. Nothing is laid out, so no
// hit testing is possible: FindElementsInHostCoordinates returns every element of the subtree,
// topmost first as Silverlight orders them (an element's later children before its earlier ones,
// children before their parent), whatever the point.
using System;
using System.Collections.Generic;

namespace System.Windows.Media
{
    public static class VisualTreeHelper
    {
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            var result = new List<UIElement>();
            if (subtree != null) Collect(subtree, result);
            return result;
        }

        /// <summary>The number of elements directly below the given one (the host walks the tree with it).</summary>
        public static int GetChildrenCount(DependencyObject reference)
        {
            var ui = reference as UIElement;
            return ui == null ? 0 : new List<UIElement>(ui.GetVisualChildren()).Count;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return new List<UIElement>(((UIElement)reference).GetVisualChildren())[childIndex];
        }

        private static void Collect(UIElement element, List<UIElement> result)
        {
            if (element.Visibility != Visibility.Visible) return;
            var children = new List<UIElement>(element.GetVisualChildren());
            for (int i = children.Count - 1; i >= 0; i--)
                if (children[i] != null) Collect(children[i], result);
            result.Add(element);
        }
    }
}
