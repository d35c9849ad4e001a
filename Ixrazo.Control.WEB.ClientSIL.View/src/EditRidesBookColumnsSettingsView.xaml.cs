/*
 * Code-behind for a child window whose constructor only sets the window language from the current
 * thread's culture name and then builds the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class EditRidesBookColumnsSettingsView : ChildWindow, IEditRidesBookColumnsSettingsView
	{
		public EditRidesBookColumnsSettingsView()
		{
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}
	}
}
