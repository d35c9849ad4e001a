/*
 * Supplies brushes for device states, each returned as object. The map and the list each get
 * foreground and background pairs for ignition, an active engine counter and a long-term
 * communication failure. The list also gets an alarm pair, and the grid gets one background chosen
 * by device use state. The ignition methods take the state as a bool, so one method serves both
 * the on and off cases.
 */
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IDeviceStateBrushFactory
    {
        //Map
        object MapBackgroundBrushByIgnition(bool extIgnitionOn);
        object MapForegroundBrushByIgnition(bool extIgnitionOn);
        object MapForegroundBrushActiveEngineCounter();
        object MapBackgroundBrushActiveEngineCounter();
        object MapForegroundBrushLongTermCommunicationFailure();
        object MapBackgroundBrushLongTermCommunicationFailure();

        //List
        object ListForegroundBrushByIgnition(bool extIgnitionOn);
        object ListBackgroundBrushByIgnition(bool extIgnitionOn);
        object ListForegroundBrushActiveEngineCounter();
        object ListBackgroundBrushActiveEngineCounter();
        object ListForegroundBrushLongTermCommunicationFailure();
        object ListBackgroundBrushLongTermCommunicationFailure();
        object ListForegroundBrushAlarm();
        object ListBackgroundBrushAlarm();

        //Grid
        object GridBackgrounBrushByDeviceUseState(DeviceUseState extDeviceUseState);
    } // interface IDeviceStateBrushFactory
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
