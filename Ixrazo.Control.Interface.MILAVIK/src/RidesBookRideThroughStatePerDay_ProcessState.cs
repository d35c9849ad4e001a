namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Stav zpracování času v jízdě po dnech v knize jízd
	/// </summary>
	public enum RidesBookRideThroughStatePerDay_ProcessState : byte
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
		/// Je uzavřený
		/// </summary>
		FINISHED,
	}
}
