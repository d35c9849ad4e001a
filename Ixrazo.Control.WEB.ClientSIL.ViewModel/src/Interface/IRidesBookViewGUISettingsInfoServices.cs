/*
 * Declares services for rides book view GUI settings info: creating it from WebGUISettings or
 * empty, writing it back, and copying between instances.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IRidesBookViewGUISettingsInfoServices
    {
        Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookViewGUISettingsInfo Create(IUIDispatcher extDispatcher,
                                                                         WebGUISettings extGUISettings);

        Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookViewGUISettingsInfo CreateEmpty(
            IUIDispatcher extDispatcher);

        /// <summary>
        /// Writes from the info object into extUserGuiSettingsForUpdate, the opposite direction to
        /// Create.
        /// </summary>
        void UpdateGUISettings(Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookViewGUISettingsInfo extSourceGUISettingsInfo,
                               WebGUISettings extUserGuiSettingsForUpdate);

        /// <summary>
        /// Copy takes a source and a destination instance of the same settings info interface.
        /// </summary>
        void Copy(Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookViewGUISettingsInfo extSourceGUISettingsInfo,
                  Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookViewGUISettingsInfo extDestinationGUISettingsInfo);
    }
}
