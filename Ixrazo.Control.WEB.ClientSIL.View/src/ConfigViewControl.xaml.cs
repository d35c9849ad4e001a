/*
 * Code-behind for a configuration user control that takes its language from the current thread
 * culture and exposes five named tab elements defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class ConfigViewControl : UserControl, IConfigView {

		public ConfigViewControl() :base()
		{
			this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			InitializeComponent();
		}

        /// <summary>
        /// Each tab getter returns its XAML field as object, so callers get no view-specific
        /// control type.
        /// </summary>
        public object CommonTab
        {
            get { return this._commonTab; }
        }
        public object ReportedAppointmentsTab
        {
            get { return this._reportedAppointmentsTab; }
        }
        public object AutomaticExportsTab
        {
            get { return this._automaticExportsTab; }
        }
        public object RoutesTab
        {
            get { return this._routesTab; }
        }
        public object SpatialConfigurationTab
        {
            get { return this._spatialConfigurationTab; }
        }
	}
}
