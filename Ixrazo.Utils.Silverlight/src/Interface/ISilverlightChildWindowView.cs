using System;

namespace Ixrazo.Utils.Silverlight.Interface
{
    /// <summary>
    /// represents the window, which is a child window of parent window.
    /// </summary>
    public interface ISilverlightChildWindowView : ISilverlightView
    {
        /// <summary>
        /// shows this window
        /// </summary>
        void Show();

        /// <summary>
        /// closes this window
        /// </summary>
        void Close();

        /// <summary>
        /// raised when this window was closed
        /// </summary>
        event EventHandler Closed;
    }
}
