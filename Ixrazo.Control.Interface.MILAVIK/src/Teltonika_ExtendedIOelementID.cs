namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// ID rozšířeného I/O elementu v Teltonika AVL zprave 
	/// </summary>
	public enum Teltonika_ExtendedIOelementID : ushort
	{
		/// <summary>
		/// 548 BeaconData[0] RSSI, [1] ID, [2] Additional data
		/// </summary>
		BeaconData = 548
	}
}
