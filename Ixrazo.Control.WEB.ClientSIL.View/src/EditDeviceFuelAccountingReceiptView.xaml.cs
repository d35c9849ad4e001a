/*
 * Child dialog for a fuel receipt that uses the current thread culture and, the first time it
 * receives focus, moves keyboard focus to the _issuedDateTime control.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Threading;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceFuelAccountingReceiptView : ChildWindow, IEditDeviceFuelAccountingReceiptView
    {
        public EditDeviceFuelAccountingReceiptView()
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);

            InitializeComponent();
        }

        private bool firstTimeFocused = true;

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Outside the browser there is no HTML page, so the plugin is focused only when hosted
            // in one, letting key presses reach the dialog.
            if (!Application.Current.IsRunningOutOfBrowser) HtmlPage.Plugin.Focus();
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    firstTimeFocused = false;
                    _issuedDateTime.Focus();
                }
                catch
                {
                }
            }
        }
    }
}
