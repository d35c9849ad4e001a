// Stand-in for Silverlight's System.Windows.MessageBox: nothing is shown; the question is recorded
// in Shown (the host prints it) and answered by Responder, which the host or a test sets up
// (default: OK, the answer of a user who clicks the only or the first button).
using System;
using System.Collections.Generic;

namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1 }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public static class MessageBox
    {
        private static readonly List<string> shown = new List<string>();

        /// <summary>Host/tests: answers each message box (text, caption, buttons); null answers OK.</summary>
        public static Func<string, string, MessageBoxButton, MessageBoxResult> Responder { get; set; }

        /// <summary>Host/tests: the messages shown so far, oldest first ("caption: text" or the text alone).</summary>
        public static List<string> Shown { get { return shown; } }

        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, null, MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            lock (shown) shown.Add(string.IsNullOrEmpty(caption) ? messageBoxText : caption + ": " + messageBoxText);
            var responder = Responder;
            return responder != null ? responder(messageBoxText, caption, button) : MessageBoxResult.OK;
        }
    }
}
