/*
 * Code-behind for an about-box child window with no logic beyond construction.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class AboutBoxPopUp : ChildWindow, IAboutBoxView
	{
		public AboutBoxPopUp():base()
		{
			// Takes the display language from the current thread culture.
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}
	}
}
