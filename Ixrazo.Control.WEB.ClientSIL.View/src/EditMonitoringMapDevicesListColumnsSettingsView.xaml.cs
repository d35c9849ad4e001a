/*
 * Code-behind for a child window whose constructor sets the window language from the current
 * thread's culture name before building the XAML-defined content, so its elements inherit that
 * culture.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditMonitoringMapDevicesListColumnsSettingsView : ChildWindow, IEditMonitoringMapDevicesListColumnsSettingsView
	{
		public EditMonitoringMapDevicesListColumnsSettingsView()
		{
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}
	}
}
