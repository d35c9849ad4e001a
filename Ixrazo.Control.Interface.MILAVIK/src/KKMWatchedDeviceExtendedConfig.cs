using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Represents a set of specific configuration parameters for mobile device - KKMicro.
	/// </summary>
	public class KKMWatchedDeviceExtendedConfig : WatchedDeviceExtendedConfig
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KKMWatchedDeviceExtendedConfig"/> class.
		/// </summary>
		public KKMWatchedDeviceExtendedConfig()
			: base( Guid.Empty )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="KKMWatchedDeviceExtendedConfig"/> class.
		/// </summary>
		/// <param name="extDeviceID">The ext device identifier.</param>
		public KKMWatchedDeviceExtendedConfig( Guid extDeviceID )
			: base( extDeviceID )
		{
		}
		/// <summary>
		/// Gets the type of the device.
		/// </summary>
		/// <value>The type of the device.</value>
		public override WatchedDeviceType DeviceType
		{
			// The type is fixed rather than stored, so it is KKM for both constructors, including
			// the parameterless one that passes Guid.Empty as the device ID.
			get
			{
				return WatchedDeviceType.KKMicro;
			}
		}
	}
}
