/*
 * Code-behind for a user control used as a main page. When loaded it sends keyboard focus to the
 * _userName control, first focusing the browser plugin if hosted in a page. The first focus event
 * it receives focuses that control again and selects its content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MainPageCytedorCS : UserControl, IMainPageView
    {
    #region Private Members

        private bool firstTimeFocused = true;

    #endregion

    #region Constructor

        public MainPageCytedorCS()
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
                // Deferred through the dispatcher so it runs after the Loaded handler finishes,
                // once the plugin holds focus.
                this.Dispatcher.BeginInvoke(() => _userName.Focus());
            }
            else
            {
                // Without a browser host, the control focuses itself and updates layout before
                // focusing _userName.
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
                    // Cleared before Focus, since Focus raises GotFocus again; the nested call
                    // then skips this block.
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
