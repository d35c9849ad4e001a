/*
 * Static checks on an IKKMWatchedDeviceState; only IsIgnitionOn reads the state, while the alarm,
 * shady and acknowledgement checks return false for any input.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
	public class IKKMWatchedDeviceStateUtils
	{
		#region Public static methods

		public static bool IsIgnitionOn( IKKMWatchedDeviceState extState)
		{
				// Dereferences extState and then StateInfo with no null check, so both must be set
				// by the caller.
				return extState.StateInfo.IgnitionOn;
		}

		#region DMCP nicht an KK übernommen
		
		public static bool IsAlarm( IKKMWatchedDeviceState extState)
		{					
			return false;
		}
		public static bool IsShady( IKKMWatchedDeviceState extState)
		{
			return false;
		}

		public static bool IsAck( IKKMWatchedDeviceState extState)
		{
			return false;
		}		
		
		public static bool IsNoAck( IKKMWatchedDeviceState extState)
			{
			return false;
			}
		#endregion

			#endregion

			}

}
