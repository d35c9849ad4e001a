/*
 * Code-behind for a child dialog that calibrates engine counters on a four-input device. The
 * constructor sets the culture and Loaded focuses the plugin. The first GotFocus then places the
 * caret in the second engine-counter field with its text selected.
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
    public partial class EditDeviceEngineCounterCalibration_4ECInputsView : ChildWindow, IEditDeviceEngineCounterCalibration_4ECInputsView
    {
        private bool firstTimeFocused = true;

        public EditDeviceEngineCounterCalibration_4ECInputsView()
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
                    // The flag is reset first so the GotFocus raised by the Focus call below
                    // bubbles back here and does nothing.
                    firstTimeFocused = false;
                    _engineCounter2Calibration.Focus();
                    // Selecting all means a typed value overwrites the current calibration instead
                    // of being appended to it.
                    _engineCounter2Calibration.SelectAll();
                }
                catch { }
            }
        }
    }
}
