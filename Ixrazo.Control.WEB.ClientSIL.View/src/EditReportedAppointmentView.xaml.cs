/*
 * Code-behind for a child window that sets its language from the thread culture, focuses the
 * browser plug-in when loaded in a browser page, and on the first focus event focuses
 * _appointmentDescription and selects its text.
 */
using System.Windows;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditReportedAppointmentView : ChildWindow, IEditReportedAppointmentView
	{
		private bool firstTimeFocused = true;

		public EditReportedAppointmentView()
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
				// Any exception from focusing is swallowed, leaving the window open without an
				// initially focused field.
				try
				{
					firstTimeFocused = false;
					_appointmentDescription.Focus();
					_appointmentDescription.SelectAll();
				}
				catch
				{
				}
			}
		}
	}
}
