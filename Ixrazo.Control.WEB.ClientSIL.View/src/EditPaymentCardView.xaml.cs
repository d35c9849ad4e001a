/*
 * Code-behind for a child window that uses the thread culture as its language, focuses the browser
 * plug-in on load, and on the first focus event selects and focuses the cardNumber field.
 */
using System.Windows;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditPaymentCardView : ChildWindow, IEditPaymentCardView
	{
		private bool firstTimeFocused = true;

		public EditPaymentCardView()
		{
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}


		void ChildWindow_Loaded(object sender, RoutedEventArgs e)
		{
			if( ! System.Windows.Application.Current.IsRunningOutOfBrowser )
			{
				System.Windows.Browser.HtmlPage.Plugin.Focus();
			}
		}

		private void ChildWindow_GotFocus(object sender,  RoutedEventArgs e)
		{
			if( firstTimeFocused )
			{
				try
				{
					firstTimeFocused = false;
					// Text is selected before focus is given, so typing replaces the whole
					// existing value.
					cardNumber.SelectAll();
					cardNumber.Focus();
				}
				catch
				{
				}
			}
		}
	}
}
