/*
 * Code-behind for a child window that sets its language from the thread culture, focuses the
 * browser plug-in when loaded in a browser page, and on the first focus event focuses
 * _routeDescription and selects its text.
 */
using System.Windows;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditRouteView : ChildWindow, IEditRouteView
	{
		private bool firstTimeFocused = true;

		public EditRouteView()
		{
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}

		void ChildWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// Out of browser there is no host page, so this step is skipped.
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
					_routeDescription.Focus();
					_routeDescription.SelectAll();
				}
				catch
				{
				}
			}
		}
	}
}
