/*
 * Child dialog for a tank volume value. It formats input by the current thread culture and, on its
 * first focus, puts the caret in _fuelTankVolumeL with the text selected, ready to overwrite.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Threading;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceFMS_CAN_FuelTankVolumeView : ChildWindow, IEditDeviceFMS_CAN_FuelTankVolumeView
    {
        public EditDeviceFMS_CAN_FuelTankVolumeView()
        {
            // Set before InitializeComponent so the controls built from XAML inherit this culture.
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
                    // Cleared first, so the selection happens once even if Focus throws.
                    firstTimeFocused = false;
                    _fuelTankVolumeL.Focus();
                    _fuelTankVolumeL.SelectAll();
                }
                catch
                {
                }
            }
        }
    }
}
