// Stand-in for Silverlight's System.Windows.Window (Application.MainWindow, the out-of-browser
// window): its title and state are kept; Close() records that the window was closed.
using System;

namespace System.Windows
{
    public sealed class Window : DependencyObject
    {
        internal Window() { }

        public string Title { get; set; }

        public WindowState WindowState { get; set; }

        /// <summary>Host: true once the program closed its window.</summary>
        public bool IsClosed { get; private set; }

        public void Close()
        {
            IsClosed = true;
        }
    }
}
