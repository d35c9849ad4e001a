/*
 * Code-behind for a child window that takes its language from the current thread culture and, when
 * hosted in a browser, focuses the plug-in on load.
 */
using System.Windows;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditEtloc50SMSNotificationView : ChildWindow, IEditEtloc50SMSNotificationView
	{
		private bool firstTimeFocused = true;

		public EditEtloc50SMSNotificationView()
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
			// Only the first focus event gets past this check; no control is focused here, the
			// flag is just cleared.
			if( firstTimeFocused )
			{
				try
				{
					firstTimeFocused = false;
				}
				catch
				{
				}
			}
		}
	}
}
