/*
 * Edits the column settings of the monitoring map's device list through one read-write
 * IMonitoringViewGUISettingsInfo, which holds the column flags.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditMonitoringMapDevicesListColumnsSettingsViewModel
    :
        IDialogViewModel<IEditMonitoringMapDevicesListColumnsSettingsView, IEditMonitoringMapDevicesListColumnsSettingsViewModel>,
        IDisposable
    {
        IMonitoringViewGUISettingsInfo GuiSettings
        {
            get;
            set;
        }
    }
}
