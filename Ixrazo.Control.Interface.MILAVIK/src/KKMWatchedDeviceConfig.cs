using System;
using Ixrazo.Control.InterfaceSIL;
using System.Text;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Represents a set of specific configuration parameters for mobile device - KKM.
	/// </summary>
	public class KKMWatchedDeviceConfig : WatchedDeviceConfig
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KKMWatchedDeviceConfig"/> class.
		/// </summary>
		public KKMWatchedDeviceConfig()
			: base( WatchedDeviceType.KKMicro )
		{
		}
		/// <summary>
		/// Gets the search keywords.
		/// </summary>
		/// <value>The search keywords.</value>
		public override string SearchKeywords
		{
			get
			{
				// Keywords are the base keywords, then the modem ID and unit ID, each followed by
				// a space; modem 12 and unit 3456 add "12 3456 ".
				StringBuilder SB = new StringBuilder( 100 );
				SB.Append( base.SearchKeywords );
				// Each getter takes the lock on its own, so the two IDs are not read as one atomic
				// pair.
				SB.Append( RedistributionModemID );
				SB.Append( " " );
				SB.Append( UnitID );
				SB.Append( " " );
				return SB.ToString();
			}
		}
		/// <summary>
		/// Gets or sets the unit ID.
		/// </summary>
		/// <value>
		/// The KKM unit ID.
		/// </value>
		public virtual Int64 UnitID
		{
			get
			{
				lock (syncObj) {
					return _unitID;
				}
			}
			set
			{
				lock (syncObj) {
					_unitID = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the redistribution modem ID.
		/// </summary>
		/// <value>
		/// The KKM redistribution modem ID.
		/// </value>
		public virtual Int16 RedistributionModemID
		{
			get
			{
				lock (syncObj) {
					return _redistributionModemID;
				}
			}
			set
			{
				lock (syncObj) {
					_redistributionModemID = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [automatic ride end enabled].
		/// </summary>
		/// <value>
		///   <c>true</c> if automatic ride end enabled; otherwise, <c>false</c>.
		/// </value>
		public virtual Boolean AutomaticRideEndEnabled
		{
			get
			{
				lock (syncObj)
					return _automaticRideEndEnabled;
			}
			set
			{
				lock (syncObj)
					_automaticRideEndEnabled = value;
			}
		}

		private Int64 _unitID;
		private Int16 _redistributionModemID;
		private Boolean _automaticRideEndEnabled;
	}
}
