
/*
 * Sorts a watched device state into ignition, alarm, warning and acknowledgement verdicts by
 * reading its flags. Every method is static, keeps no state and reads the passed object directly,
 * so a null state throws on its first member access. IsAlarm and IsShady split the border checks
 * by level: an alarm-level border state feeds only IsAlarm and a warning-level one only IsShady.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public class ISXMWatchedDeviceStateUtils
    {
        /// <summary>
        /// Ignition is read from input 1 alone, so the same input also raises an alarm in IsAlarm
        /// when it is configured as an alarm input.
        /// </summary>
        public static bool IsIgnitionOn(ISXMWatchedDeviceState extState)
        {
            return extState.In1Active;
        }

        public static bool IsAlarm(ISXMWatchedDeviceState extState)
        {
            // Checks run in a fixed order and return at the first match, so the unit alarm flag
            // decides before any border or input is read.
            if (extState.UnitState_Alarm)
            {
                return true;
            }
            if (extState.UnitState_OutOfPrimaryBorders == BorderCheckState.OUT_OF_BORDER_ALARM)
            {
                return true;
            }
            // An input counts only when it is both active and configured as an alarm input; inputs
            // 1 to 8 follow the same rule.
            if (extState.In1Active && extState.In1IsAlarm)
            {
                return true;
            }
            if (extState.In2Active && extState.In2IsAlarm)
            {
                return true;
            }
            if (extState.In3Active && extState.In3IsAlarm)
            {
                return true;
            }
            if (extState.In4Active && extState.In4IsAlarm)
            {
                return true;
            }
            if (extState.In5Active && extState.In5IsAlarm)
            {
                return true;
            }
            if (extState.In6Active && extState.In6IsAlarm)
            {
                return true;
            }
            if (extState.In7Active && extState.In7IsAlarm)
            {
                return true;
            }
            if (extState.In8Active && extState.In8IsAlarm)
            {
                return true;
            }
            if (extState.OutOfSecondaryBorders == BorderCheckState.OUT_OF_BORDER_ALARM)
            {
                return true;
            }
            return false;
        }

        public static bool IsShady(ISXMWatchedDeviceState extState)
        {
            // Either ACU error flag alone makes the state shady, whatever the border states are.
            if (extState.UnitState_BackupAcuError)
            {
                return true;
            }
            if (extState.UnitState_MainAcuError)
            {
                return true;
            }
            if (extState.UnitState_OutOfPrimaryBorders == BorderCheckState.OUT_OF_BODER_WARNING)
            {
                return true;
            }
            if (extState.OutOfSecondaryBorders == BorderCheckState.OUT_OF_BODER_WARNING)
            {
                return true;
            }
            return false;
        }

        public static bool IsAck(ISXMWatchedDeviceState extSXMWatchedDeviceState)
        {
            // The verdict comes from the message type's own IsAck, not from any unit flag.
            return extSXMWatchedDeviceState.MsgType.IsAck();
        }

        public static bool IsNoAck(ISXMWatchedDeviceState extSXMWatchedDeviceState)
        {
            return false;
        }
    }
}
