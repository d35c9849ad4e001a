/*
 * Code-behind for a child dialog that edits a device's basic configuration. After the culture is
 * applied and the plugin gets focus on Loaded, the first GotFocus event moves focus to the
 * description box and selects its text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using System.Resources;
using System.Windows.Markup;
using System.Threading;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceBasicConfigView : ChildWindow, IEditDeviceBasicConfigView
    {
        private bool firstTimeFocused = true;

        public EditDeviceBasicConfigView()
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
        }

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                HtmlPage.Plugin.Focus();
            }
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    // The flag is cleared before Focus is called because focusing a child raises
                    // the bubbling GotFocus again; clearing it later would let the handler
                    // recurse.
                    firstTimeFocused = false;
                    _description.Focus();
                    // Selecting the whole text lets the user's first keystrokes replace the
                    // existing description; any exception is swallowed and, with the flag already
                    // cleared, never retried.
                    _description.SelectAll();
                }
                catch { }
            }
        }
     }
}
