/*
 * Code-behind for a child window: the constructor applies the thread's culture as the window
 * language, loading focuses the browser plug-in, and the first focus event passes focus to
 * checkRouteCheckBox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditDeviceSettingsView : ChildWindow, IEditDeviceSettingsView
	{
		private bool firstTimeFocused = true;

		public EditDeviceSettingsView()
		{
			// Set before InitializeComponent so the elements it creates inherit this culture for
			// formatting.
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
					// Cleared before focusing, so a GotFocus raised by the call below finds it
					// false and does nothing.
					firstTimeFocused = false;
					checkRouteCheckBox.Focus();
				}
				catch
				{
				}
			}
		}
	}
}
