namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Stav zpracování dne v knize jízd
	/// </summary>
	public enum RidesBookDay_ProcessState : byte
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
