/*
 * Holds the visibility of three columns of the monitoring devices list as bindable view-model
 * state. It is seeded from a WebGUISettings object and reports each change through
 * CallPropertyChanged from NotifyPropertyChangedBase, which receives the UI dispatcher. Column
 * headers are read from the resource catalog rather than stored. The services class in the next
 * file builds these objects and copies their flags back into WebGUISettings or into another
 * instance.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class MonitoringViewGUISettingsInfo : NotifyPropertyChangedBase, IMonitoringViewGUISettingsInfo
    {
        /// <summary>
        /// Backing fields for the three visibility flags; they hold false until the constructor
        /// copies the settings in.
        /// </summary>
        private bool _monitoring_DevicesList_Column3Visible;
        private bool _monitoring_DevicesList_Column4Visible;
        private bool _monitoring_DevicesList_Column5Visible;

        public MonitoringViewGUISettingsInfo(IUIDispatcher extUIDispatcher, WebGUISettings extGUISettings) : base(extUIDispatcher)
        {

            // The base constructor has already taken the dispatcher by the time this check runs,
            // so a null settings object throws here before any flag is copied.
            if (extGUISettings != null)
            {
                // Assigning through the setters, not the fields, means a flag that is true in the
                // settings differs from the default false and raises a change notification during
                // construction; a false flag raises none.
                this.Monitoring_DevicesList_Column3Visible = extGUISettings.Monitoring_DevicesList_Column3Visible;
                this.Monitoring_DevicesList_Column4Visible = extGUISettings.Monitoring_DevicesList_Column4Visible;
                this.Monitoring_DevicesList_Column5Visible = extGUISettings.Monitoring_DevicesList_Column5Visible;
            }
            else
            { throw new ArgumentNullException("extGUISettings"); }

        }

        public virtual bool Monitoring_DevicesList_Column3Visible
        {
            get { return _monitoring_DevicesList_Column3Visible; }
            set
            {
                // Notifying only on a real change means setting true twice in a row calls
                // CallPropertyChanged once; the string passed must match the property name for
                // listeners that look it up by name.
                if (value != _monitoring_DevicesList_Column3Visible)
                {
                    _monitoring_DevicesList_Column3Visible = value;
                    CallPropertyChanged("Monitoring_DevicesList_Column3Visible");
                }
            }
        }

        public virtual bool Monitoring_DevicesList_Column4Visible
        {
            get { return _monitoring_DevicesList_Column4Visible; }
            set
            {
                if (value != _monitoring_DevicesList_Column4Visible)
                {
                    _monitoring_DevicesList_Column4Visible = value;
                    CallPropertyChanged("Monitoring_DevicesList_Column4Visible");
                }
            }
        }

        public virtual bool Monitoring_DevicesList_Column5Visible
        {
            get { return _monitoring_DevicesList_Column5Visible; }
            set
            {
                if (value != _monitoring_DevicesList_Column5Visible)
                {
                    _monitoring_DevicesList_Column5Visible = value;
                    CallPropertyChanged("Monitoring_DevicesList_Column5Visible");
                }
            }
        }

        /// <summary>
        /// Headers have no setter and raise no notification; each read returns the current catalog
        /// string.
        /// </summary>
        public virtual string Monitoring_DevicesList_Column3Header
        {
            get { return Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog.GridColumn_MonitoringDevicesList_Description; }
        }

        public virtual string Monitoring_DevicesList_Column4Header
        {
            get { return Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog.GridColumn_MonitoringDevicesList_PlaceName; }
        }

        public virtual string Monitoring_DevicesList_Column5Header
        {
            get { return Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog.GridColumn_MonitoringDevicesList_ModemID; }
        }

    }
}
