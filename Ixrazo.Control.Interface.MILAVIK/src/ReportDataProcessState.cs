namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Stav zpracování dat Level
	/// </summary>
	public enum ReportDataProcessState : byte
	{
		/// <summary>
		/// Čekám na data
		/// </summary>
		RECEIVING,
		/// <summary>
		/// Čekám na ověření GPIN/DAQDin
		/// </summary>
		WAIT_AUTH,
		/// <summary>
		/// Čekám na informace o reportu
		/// </summary>
		WAIT_REPORT_INFO,
		/// <summary>
		/// Čekám na dodání chybějících dat
		/// </summary>
		WAIT_MISSING_DATA,
		/// <summary>
		/// Čekám na data
		/// </summary>
		RECEIVING_CR,
	}
}
