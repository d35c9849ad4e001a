namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Stav zpracování času v jízdě v knize jízd
	/// </summary>
	public enum RidesBookRideThroughState_ProcessState : byte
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
