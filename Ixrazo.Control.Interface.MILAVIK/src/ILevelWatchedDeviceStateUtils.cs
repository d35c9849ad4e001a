/*
 * Static checks that classify a watched device's state snapshot: ignition comes from the first
 * input, alarm from the extended-function block, and the shady state from either of its two Acu
 * error flags.
 */
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class ILevelWatchedDeviceStateUtils
    {
        public static bool IsIgnitionOn(ILevelWatchedDeviceState extState)
        {
            return extState.Inputs.In1Active;
        }

        public static bool IsAlarm(ILevelWatchedDeviceState extState)
        {
            // An alarm counts only once extended functions have a time value; a set Alarm flag
            // with a null ExtendedFunctionsTime still yields false.
            if (extState.AwbProtocolExtendeFunctions.ExtendedFunctionsTime.HasValue &&
                extState.AwbProtocolExtendeFunctions.Alarm)
            {
                return true;
            }
            return false;
        }

        public static bool IsShady(ILevelWatchedDeviceState extState)
        {
            // Either the main or the backup error flag is enough on its own; the two are checked
            // in turn with no priority between them.
            if (extState.AwbProtocolExtendeFunctions.MainAcuError)
            {
                return true;
            }
            if (extState.AwbProtocolExtendeFunctions.BackUpAcuError)
            {
                return true;
            }
            return false;
        }

        public static bool IsAck(ILevelWatchedDeviceState levelWatchedDeviceState)
        {
            return false;
        }

        public static bool IsNoAck(ILevelWatchedDeviceState levelWatchedDeviceState)
        {
            return false;
        }
    }
}
