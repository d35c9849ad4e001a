/*
 * Child dialog for the fuel volume per tick that formats by the current culture and, on first
 * focus, selects all text in _fuelVolumePerOneTickCm3 so typing replaces it.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Threading;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceFuelVolumePerOneTickView : ChildWindow, IEditDeviceFuelVolumePerOneTickView
    {
        public EditDeviceFuelVolumePerOneTickView()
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
                    // Cleared before Focus, whose own GotFocus bubbles back up to this handler, so
                    // the block does not run again.
                    firstTimeFocused = false;
                    _fuelVolumePerOneTickCm3.Focus();
                    _fuelVolumePerOneTickCm3.SelectAll();
                }
                catch
                {
                }
            }
        }
    }
}
