/*
 * Child dialog for a monthly fuel tank rest value: culture-based formatting, plugin focus when
 * hosted in a browser, and a one-time jump to _fuelTankRestL with its text selected.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Threading;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceMonthlyFuelTankRestView : ChildWindow, IEditDeviceMonthlyFuelTankRestView
    {
        public EditDeviceMonthlyFuelTankRestView()
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);

            InitializeComponent();
        }

        /// <summary>
        /// True until the first GotFocus; afterwards focus is left to the user.
        /// </summary>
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
                    // Any exception from the focus calls below is dropped, and the flag stays
                    // false.
                    firstTimeFocused = false;
                    _fuelTankRestL.Focus();
                    _fuelTankRestL.SelectAll();
                }
                catch
                {
                }
            }
        }
    }
}
