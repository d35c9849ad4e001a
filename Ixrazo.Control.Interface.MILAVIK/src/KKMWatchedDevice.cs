using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Provides set of device dependent properties.
	/// </summary>
	public class KKMWatchedDevice : WatchedDevice
	{
		private KKMWatchedDeviceState _state;
		private KKMWatchedDeviceConfig _config;

		public KKMWatchedDevice()
			: base(WatchedDeviceType.KKMicro)
		{
		}
		/// <summary>
		/// Gets or sets the KKM state.
		/// </summary>
		/// <value>The KKM state.</value>
		public virtual KKMWatchedDeviceState KKMState
		{
			// Never returns null: a missing state is created lazily, and that guarantee lets
			// SearchKeywords and State dereference it without checks.
			get
			{
				lock (syncObj) {
					if (_state == null)
						_state = new KKMWatchedDeviceState();
					return _state;
				}
			}
			set
			{
				lock (syncObj) {
					// Assigning null resets to a fresh default state rather than storing null.
					if (value != null)
						_state = value;
					else
						_state = new KKMWatchedDeviceState();
				}
			}
		}
		/// <summary>
		/// Gets or sets the KKM configuration.
		/// </summary>
		/// <value>The KKM configuration.</value>
		public virtual KKMWatchedDeviceConfig KKMConfig
		{
			get
			{
				lock (syncObj) {
					if (_config == null)
						_config = new KKMWatchedDeviceConfig();
					return _config;
				}
			}
			set
			{
				lock (syncObj) {
					if (value != null)
						_config = value;
					else
						_config = new KKMWatchedDeviceConfig();
				}
			}
		}
		/// <summary>
		/// Gets the search keywords.
		/// </summary>
		/// <value>The search keywords.</value>
		public override string SearchKeywords
		{
			get
			{
				// Trailing spaces of the config keywords are trimmed before the state keywords are
				// appended. With config "12 3456 " and state "X", the result is "12 3456X", with
				// no separator.
				return KKMConfig.SearchKeywords.TrimEnd(' ') + KKMState.SearchKeywords;
			}
		}
		/// <summary>
		/// Gets the state of the device.
		/// </summary>
		/// <value>The state.</value>
		public override WatchedDeviceState State
		{
			get
			{
				// Returns the same object as KKMState, creating it if needed, so State is never
				// null.
				return KKMState;
			}
		}
		/// <summary>
		/// Gets the device configuration.
		/// </summary>
		/// <value>The configuration.</value>
		public override WatchedDeviceConfig Config
		{
			get
			{
				return KKMConfig;
			}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is engine counter on.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is engine counter on; otherwise, <c>false</c>.
		/// </value>
		public override bool IsEngineCounterOn
		{
			get
			{
				// Always false for this device type, whatever its state.
				return false;
			}
		}
		/// <summary>
		/// Inputs the description.
		/// </summary>
		/// <param name="extInputIndex">Index of the ext input.</param>
		/// <returns></returns>
		public override string InputDescription(Byte extInputIndex)
		{
			// Every input index gets the same placeholder, so no input has its own description.
			return "-";
		}
	}
}
