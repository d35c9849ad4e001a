/*
 * Code-behind for a child dialog that calibrates engine counters on a five-input device. Loaded
 * focuses the plugin and then queues a focus request on the second engine-counter field. That
 * request, or any earlier focus, reaches the GotFocus handler, which selects the field's text
 * once.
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
    public partial class EditDeviceEngineCounterCalibration_5ECInputsView : ChildWindow, IEditDeviceEngineCounterCalibration_5ECInputsView
    {
        private bool firstTimeFocused = true;

        public EditDeviceEngineCounterCalibration_5ECInputsView()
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

            // BeginInvoke defers the call until the current Loaded handling finishes. This lets
            // the field take focus even if the dialog gets no earlier focus event.
            Dispatcher.BeginInvoke(delegate()
            {
                this._engineCounter2Calibration.Focus();
            });
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    // Cleared before focusing, since the queued or direct Focus call raises
                    // GotFocus again and must not reselect text.
                    firstTimeFocused = false;
                    _engineCounter2Calibration.Focus();
                    _engineCounter2Calibration.SelectAll();
                }
                catch { }
            }
        }
    }
}
