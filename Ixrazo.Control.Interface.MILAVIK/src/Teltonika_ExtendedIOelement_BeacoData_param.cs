namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Formát záznamu o Beacon-u
	/// </summary>
	public enum Teltonika_ExtendedIOelement_BeacoData_param : byte
	{
		/// <summary>
		/// Tento parametr na bytu 0 je 8/16-bitová proměnná, která obsahuje hodnotu v dB.
		/// </summary>
		RSSI = 0,
		/// <summary>
		/// Tento parametr na bytu 1 obsahuje ID beacon-u posledního detekovaného beaconu a to jako 64 byte
		/// </summary>
		BEACON_ID = 1,
		/// <summary>
		/// Tento parametr na bytech 2 - 21 obsahuje  volitelná data beaconu
		/// </summary>
		ADDITONAL_DATA = 2
	}
}
