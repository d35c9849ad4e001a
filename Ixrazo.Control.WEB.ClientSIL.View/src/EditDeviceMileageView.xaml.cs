/*
 * Child dialog for a mileage value that uses the current thread culture, focuses the Silverlight
 * plugin when in the browser, and on its first focus selects the text of _mileageKm.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Threading;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceMileageView : ChildWindow, IEditDeviceMileageView
    {
        public EditDeviceMileageView()
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);

            InitializeComponent();
        }

        private bool firstTimeFocused = true;

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser) HtmlPage.Plugin.Focus();
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    firstTimeFocused = false;
                    _mileageKm.Focus();
                    // Selecting the whole entry lets a typed value replace the shown mileage
                    // rather than append to it.
                    _mileageKm.SelectAll();
                }
                catch
                {
                }
            }
        }
    }
}
