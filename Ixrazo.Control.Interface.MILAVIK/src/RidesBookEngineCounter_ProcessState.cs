namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Stav zpracování počítadla motoru v knize jízd
	/// </summary>
	public enum RidesBookEngineCounter_ProcessState : byte
	{
		/// <summary>
		/// Neprobíhá
		/// </summary>
		NONE,
		/// <summary>
		/// Aktivní
		/// </summary>
		ACTIVE,
		/// <summary>
		/// Je uzavřený
		/// </summary>
		FINISHED,
	}
}
