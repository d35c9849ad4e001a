/*
 * Extended config for the Cytedor device kind. DeviceType is fixed to Cytedor, and the
 * parameterless constructor passes Guid.Empty as the device ID.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class CytedorWatchedDeviceExtendedConfig : WatchedDeviceExtendedConfig
	{
		public CytedorWatchedDeviceExtendedConfig() : base(Guid.Empty)
		{
		}
		
		public CytedorWatchedDeviceExtendedConfig(Guid extDeviceID) : base(extDeviceID)
		{
		}
		
		public override WatchedDeviceType DeviceType
		{
			get {
				return WatchedDeviceType.Cytedor;
			}
		}
	}
}
