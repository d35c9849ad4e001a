namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Stav zpracování jízdy v knize jízd
	/// </summary>
	public enum RidesBookRide_ProcessState : byte
	{
		/// <summary>
		/// Neprobíhá
		/// </summary>
		NONE,
		/// <summary>
		/// Probíhá
		/// </summary>
		IN_PROGRESS,
		/// <summary>
		/// Je uzavřená
		/// </summary>
		FINISHED,
		/// <summary>
		/// Probíhá podle CAN tachografu
		/// </summary>
		IN_PROGRESS_CAN_TACHO,
		/// <summary>
		/// Je uzavřená podle CAN tachografu
		/// </summary>
		FINISHED_CAN_TACHO,
	}
}
