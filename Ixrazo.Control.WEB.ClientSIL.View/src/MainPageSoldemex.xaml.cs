using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Threading;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Browser;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class MainPageSoldemex : UserControl,IMainPageView, ISilverlightView
	{
        /// <summary>
        /// Cleared by the first GotFocus so the user name field is focused and selected only once,
        /// not on every later focus change inside the page.
        /// </summary>
        private bool firstTimeFocused = true;
    
		public MainPageSoldemex()
		{            
            // Get rid of localization-related error which raises only in SL5, but not in SL4
            this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
			// Required to initialize variables
			InitializeComponent();
		}

		/// <summary>
		/// Handler of Load event of the UserControl.
		/// 
		/// This handler sets focus on first control on this UserControl, because
		/// when browser window activated, silverlight plugin region
		/// at first get focus through a browser to allow you for example, to use some Silverlight
		/// shortcuts, and only the next click or keypress goes to Silverlight itslef.
		/// Next, when a Silverlight region get focus first time, we also
		/// focus a control in a Silverlight area.
		/// </summary>
		private void UserControl_Loaded(Object sender, RoutedEventArgs e)
		{
            // In the browser the plugin must take focus from the page before any Silverlight
            // control can; out of browser there is no host page.
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                HtmlPage.Plugin.Focus();    // should be done at first, because very slow	

                (this.Dispatcher).BeginInvoke(() => _userName.Focus());
            }
            else
            {
                // Out of browser the page and the field are focused directly, with a layout pass
                // after each.
                this.Focus();
                this.UpdateLayout();
                _userName.Focus();
                _userName.UpdateLayout();
            }
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    firstTimeFocused = false;
                    _userName.Focus();
                    _userName.SelectAll();
                }
                catch { }
            }
        }
	}
}
