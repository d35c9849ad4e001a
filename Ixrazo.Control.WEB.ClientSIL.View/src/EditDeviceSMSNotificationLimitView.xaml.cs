/*
 * Code-behind for a child window that edits an SMS notification limit. It applies the current
 * thread culture to the window. It gives the browser plugin focus when loaded, and on the first
 * focus event it moves focus into the _smsLimit control and selects its content.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDeviceSMSNotificationLimitView : ChildWindow, IEditDeviceSMSNotificationLimitView
    {
    #region Private Members

        private bool firstTimeFocused = true;

    #endregion

    #region Constructor

        public EditDeviceSMSNotificationLimitView()
        {
            // Set before InitializeComponent so the elements created from the XAML inherit this
            // culture for formatting.
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            InitializeComponent();
        }

    #endregion 

    #region Events Declarations

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                HtmlPage.Plugin.Focus();
            }
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused == true)
            {
                try
                {
                    // Cleared before Focus, because Focus raises GotFocus again and would
                    // otherwise re-enter this block.
                    firstTimeFocused = false;
                    _smsLimit.Focus();
                    _smsLimit.SelectAll();
                }
                catch
                {
                    
                }
            }
        }

    #endregion
    }
}
