/*
 * Completion arguments for an asynchronous device request. Along with the base error, cancel and
 * state values, they carry a device array that is never null.
 */
using System;
using System.ComponentModel;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
	public class GetDevicesWitchCacheCompletedEventArgs : AsyncCompletedEventArgs
	{

		private WatchedDevice[] _devices;

		public GetDevicesWitchCacheCompletedEventArgs(Exception extError, bool extCanceled, Object extUserState, WatchedDevice[] extDevices)
			: base(extError, extCanceled, extUserState)
		{
			Devices = extDevices;
		}

		public WatchedDevice[] Devices
		{
			get
			{
				return _devices;
			}
			private set
			{
				if (value != null)
				{
					// Clone makes a shallow copy. Replacing entries in the caller's array later
					// does not affect Devices, but the WatchedDevice objects themselves are
					// shared.
					_devices = (WatchedDevice[])value.Clone();
				}
				else
				{
					// Null is turned into an empty array.
					_devices = new WatchedDevice[0];
				}
			}
		}
	}
}
