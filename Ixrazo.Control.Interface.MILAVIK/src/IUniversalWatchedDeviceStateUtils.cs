/*
 * Static helpers that read flags from a watched-device state. Only IsIgnitionOn looks at the
 * state; IsShady, IsAck and IsNoAck return false for every input.
 */
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	//*********************************************
	//*** CLASS IUniversalWatchedDeviceStateUtils
	//*********************************************
	public static class IUniversalWatchedDeviceStateUtils
    {

		//*************************************
		//*** IsIgnitionOn()
		//*************************************
		public static bool IsIgnitionOn(IUniversalWatchedDeviceState extWatchedDeviceState)
		{
			// Ignition falls back to input 1 when the ignition flag is null, and to false when
			// both are null. For example, IgnitionActive null and In1Active true gives true. The
			// state and its IO member must be non-null, or the member access throws.
			if (extWatchedDeviceState.IO.IgnitionActive != null)
				return (bool)extWatchedDeviceState.IO.IgnitionActive;
			else if (extWatchedDeviceState.IO.In1Active != null)
				return (bool)extWatchedDeviceState.IO.In1Active;
			else
				return false;
		}

		//*************************************
		//*** IsShady()
		//*************************************
		public static bool IsShady(IUniversalWatchedDeviceState extWatchedDeviceState)
		{
			return false;
		}

		//*************************************
		//*** IsAck()
		//*************************************
		public static bool IsAck(IUniversalWatchedDeviceState extWatchedDeviceState)
		{
			return false;
		}

		//*************************************
		//*** IsNoAck()
		//*************************************
		public static bool IsNoAck(IUniversalWatchedDeviceState extWatchedDeviceState)
		{
			return false;
		}
	}
}
