/*
 * Declares services for monitoring view GUI settings info: creating it from WebGUISettings or
 * empty, writing it back into WebGUISettings, and copying between instances.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IMonitoringViewGUISettingsInfoServices
    {
        Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringViewGUISettingsInfo Create(IUIDispatcher extDispatcher, WebGUISettings extGUISettings);

        Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringViewGUISettingsInfo CreateEmpty(IUIDispatcher extDispatcher);
        /// <summary>
        /// Writes from the info object into the user's WebGUISettings, the opposite direction to
        /// Create.
        /// </summary>
        void UpdateGUISettings(Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringViewGUISettingsInfo extSourceGUISettingsInfo, WebGUISettings extUserGuiSettingsForUpdate);
        void Copy(Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringViewGUISettingsInfo extSourceGUISettingsInfo, Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringViewGUISettingsInfo extDestinationGUISettingsInfo);
    }
}
