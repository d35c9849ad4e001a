namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Prímané typy zpráv pro časové hodinky
	/// </summary>
	public enum LxxWatchesRxMsgType : ushort
	{
		/// <summary>
		/// PPr
		/// </summary>
		CONNECT = 0,
		/// <summary>
		/// DSTM
		/// </summary>
		LOCATION = 1,
		/// <summary>
		/// DSTM2
		/// </summary>
		LOCATION_MULTI_BASE = 2,
		/// <summary>
		/// HRt
		/// </summary>
		HEARTBEAT = 3,
		/// <summary>
		/// BIN data
		/// </summary>
		RRIdata = 0x5255 //RRIdata
	}
}
