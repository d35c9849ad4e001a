/*
 * Code-behind for a child window that, when hosted in a browser, focuses the plug-in on load and,
 * on its first focus event, focuses the _driverName box and selects its text.
 */
using System.Windows;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditDriverPage : ChildWindow, IEditDriverView
	{
		private bool firstTimeFocused = true;

		public EditDriverPage()
		{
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
					// Cleared first so focus events raised by the calls below do nothing.
					firstTimeFocused = false;
					_driverName.Focus();
					_driverName.SelectAll();
				}
				catch
				{
				}
			}
		}
	}
}
