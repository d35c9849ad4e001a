/*
 * Creates MonitoringViewGUISettingsInfo objects and moves the three column-visibility flags
 * between them and WebGUISettings. Create and CreateEmpty build a view model, UpdateGUISettings
 * writes a view model's flags back into a settings object, and Copy moves flags from one view
 * model to another. Both transfer methods check every argument for null before writing, so a null
 * argument leaves the target untouched.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class MonitoringViewGUISettingsInfoServices : IMonitoringViewGUISettingsInfoServices
    {
        /// <summary>
        /// A null extGUISettings is not checked here; the constructor throws ArgumentNullException
        /// for it.
        /// </summary>
        public IMonitoringViewGUISettingsInfo Create(IUIDispatcher extDispatcher, WebGUISettings extGUISettings)
        {
            return new MonitoringViewGUISettingsInfo(extDispatcher, extGUISettings);
        }

        public IMonitoringViewGUISettingsInfo CreateEmpty(IUIDispatcher extDispatcher)
        {
            // A newly constructed WebGUISettings satisfies the constructor's null check, and the
            // flags take whatever values that object starts with.
            WebGUISettings guiSettings = new WebGUISettings();

            return new MonitoringViewGUISettingsInfo(extDispatcher, guiSettings);
        }

        public void UpdateGUISettings(IMonitoringViewGUISettingsInfo extSourceGUISettingsInfo, WebGUISettings extUserGuiSettingsForUpdate)
        {
            if (extSourceGUISettingsInfo == null) { throw new ArgumentNullException("extSourceGUISettingsInfo"); }
            if (extUserGuiSettingsForUpdate == null) { throw new ArgumentNullException("extUserGuiSettingsForUpdate"); }

            // Only these three flags are written; any other members of the settings object keep
            // their values.
            extUserGuiSettingsForUpdate.Monitoring_DevicesList_Column3Visible = extSourceGUISettingsInfo.Monitoring_DevicesList_Column3Visible;
            extUserGuiSettingsForUpdate.Monitoring_DevicesList_Column4Visible = extSourceGUISettingsInfo.Monitoring_DevicesList_Column4Visible;
            extUserGuiSettingsForUpdate.Monitoring_DevicesList_Column5Visible = extSourceGUISettingsInfo.Monitoring_DevicesList_Column5Visible;

        }

        public void Copy(IMonitoringViewGUISettingsInfo extSourceGUISettingsInfo, IMonitoringViewGUISettingsInfo extDestinationGUISettingsInfo)
        {
            if (extSourceGUISettingsInfo == null) { throw new ArgumentNullException("extSourceGUISettingsInfo"); }
            if (extDestinationGUISettingsInfo == null) { throw new ArgumentNullException("extDestinationGUISettingsInfo"); }

            // Writing through the destination's setters lets a MonitoringViewGUISettingsInfo
            // destination notify for each flag that actually changes; for example, source true and
            // destination false gives one notification for that column.
            extDestinationGUISettingsInfo.Monitoring_DevicesList_Column3Visible = extSourceGUISettingsInfo.Monitoring_DevicesList_Column3Visible;
            extDestinationGUISettingsInfo.Monitoring_DevicesList_Column4Visible = extSourceGUISettingsInfo.Monitoring_DevicesList_Column4Visible;
            extDestinationGUISettingsInfo.Monitoring_DevicesList_Column5Visible = extSourceGUISettingsInfo.Monitoring_DevicesList_Column5Visible;

        }
    }
}
