
/*
 * Static helpers that map a watched device state to yes/no answers: ignition follows In1Active and
 * alarm follows Alarm, while IsShady, IsAck and IsNoAck return false for any input.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{ 
    /// <summary>
    /// Utilities for extended watchdog messages
    /// </summary>
    public class ICytedorWatchedDeviceStateUtils
    {
        public static bool IsIgnitionOn(ICytedorWatchedDeviceState extState)
        {
            // A null extState throws NullReferenceException here and in IsAlarm; the three
            // constant methods never read their argument, so they accept null.
            return extState.In1Active;
        }

        public static bool IsAlarm(ICytedorWatchedDeviceState extState)
        {
            return extState.Alarm;
        }

        public static bool IsShady(ICytedorWatchedDeviceState extState)
        {
            return false; 
        }

        public static bool IsAck(ICytedorWatchedDeviceState extState)
        {
            return false;
        }

        public static bool IsNoAck(ICytedorWatchedDeviceState extState)
        {
            return false;
        }
    }
}
