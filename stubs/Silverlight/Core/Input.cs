// Stand-in for Silverlight's System.Windows.Input event types: the host raises them, nothing else does.
using System;

namespace System.Windows.Input
{
    /// <summary>The keys that the client tells apart.</summary>
    public enum Key { Enter = 3, Escape = 8, Space = 9 }

    public class MouseEventArgs : RoutedEventArgs
    {
        private readonly Point position;

        public MouseEventArgs() { }

        public MouseEventArgs(Point position) { this.position = position; }

        /// <summary>The position relative to the given element; the stand-in does no layout, so it is the position given.</summary>
        public Point GetPosition(UIElement relativeTo) { return position; }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public MouseButtonEventArgs() { }
        public MouseButtonEventArgs(Point position) : base(position) { }
        public bool Handled { get; set; }
    }

    public class MouseWheelEventArgs : MouseEventArgs
    {
        public MouseWheelEventArgs(int delta) { Delta = delta; }
        public int Delta { get; private set; }
        public bool Handled { get; set; }
    }

    public class KeyEventArgs : RoutedEventArgs
    {
        public KeyEventArgs(Key key) { Key = key; }
        public Key Key { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

}
