/*
 * Code-behind for a child dialog that edits automatic export settings. The constructor applies the
 * thread culture, and Loaded gives the browser plugin keyboard focus. The first GotFocus only
 * clears the one-shot flag and moves focus nowhere.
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
    public partial class EditAutomaticExportSettingView : ChildWindow, IEditAutomaticExportSettingView
    {
        private bool firstTimeFocused = true;

        public EditAutomaticExportSettingView()
        {
            // Language is set before InitializeComponent so the elements built from XAML inherit
            // it, and bindings then format numbers and dates in the current culture.
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
        }

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                // Only inside a browser page does the plugin exist; without this call, keyboard
                // input stays with the HTML page rather than the dialog.
                HtmlPage.Plugin.Focus();
            }
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    firstTimeFocused = false;
                }
                catch { }
            }
        }

        private void StackPanel_GotFocus(object sender, RoutedEventArgs e)
        {
            // Do nothing
        }
     }
}
