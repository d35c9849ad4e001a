namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Druh intervalu opakovaní periodické akce
	/// </summary>
	public enum PeriodicActionIntervalKind : byte
	{
		/// <summary>
		/// Denní
		/// </summary>
		DAILY,
		/// <summary>
		/// Týdenní
		/// </summary>
		WEEKLY,
		/// <summary>
		/// Měsíční
		/// </summary>
		MONTHLY,
		// Names used by the newer code, numbered after the existing members.
		Monthly,
		Weekly,
	}
}
