/*
 * Code-behind for a child window that edits an email address: loading gives focus to the browser
 * plug-in, and the first focus event moves focus into the address box with its text selected.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class ChangeCustomEmailSenderAddressView : ChildWindow, IChangeCustomEmailSenderAddressView
	{
		/// <summary>
		/// Cleared on the first GotFocus, so later focus changes leave the address box selection
		/// alone.
		/// </summary>
		private bool firstTimeFocused = true;
	
		public ChangeCustomEmailSenderAddressView() :base()
		{
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}


		private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
		{
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                System.Windows.Browser.HtmlPage.Plugin.Focus();
            }
		}
		
		private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
		{
		  // First time only
		  if (firstTimeFocused ) {
		      firstTimeFocused = false;
        	
		      try {
			      this._emailAddress.Focus();
				  this._emailAddress.SelectAll();
		      } catch  {
		
		      }
		  }
		}
	}
}
