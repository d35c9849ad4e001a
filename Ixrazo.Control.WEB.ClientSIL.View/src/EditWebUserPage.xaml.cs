/*
 * Code-behind for a child window that edits a web user. When loaded in the browser it gives the
 * plugin keyboard focus, and on the first focus event it moves focus to the _userName control and
 * selects its content.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditWebUserPage : ChildWindow, IEditWebUserView
    {
    #region Private Members

        private bool firstTimeFocused = true;

    #endregion

    #region Constructor

        public EditWebUserPage()
        {
            InitializeComponent();
        }

    #endregion 

    #region Events Declarations

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // HtmlPage is only usable inside a browser, so out of browser this step is skipped.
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
                    // Cleared first so the GotFocus raised by the Focus call below is ignored.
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
