/*
 * Code-behind for the main page user control. Once loaded, it puts keyboard focus into the
 * _userName control, going through the browser plugin when hosted in a page. On the first focus
 * event it focuses that control again and selects its content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MainPage : UserControl, IMainPageView
    {
    #region Private Members

        private bool firstTimeFocused = true;

    #endregion

    #region Constructor

        public MainPage()
        {
            InitializeComponent();
        }

    #endregion 

    #region Events Declarations

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                HtmlPage.Plugin.Focus();
                // Queued on the dispatcher so it runs after this handler returns, once the plugin
                // has focus.
                this.Dispatcher.BeginInvoke(() => _userName.Focus());
            }
            else
            {
                // Out of browser there is no HTML host, so the page focuses itself and forces a
                // layout pass before focusing _userName.
                this.Focus();
                this.UpdateLayout();
                _userName.Focus();
                _userName.UpdateLayout();
            }
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused == true)
            {
                try
                {
                    // Cleared first because Focus raises GotFocus again, which then skips this
                    // block.
                    firstTimeFocused = false;
                    _userName.Focus();
                    _userName.SelectAll();
                }
                catch
                {
                    
                }
            }
        }

    #endregion
    }
}
