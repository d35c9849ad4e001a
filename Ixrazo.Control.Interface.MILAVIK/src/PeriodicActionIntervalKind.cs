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
		// Other names the code uses for the members above.
		Monthly = MONTHLY,
		Weekly = WEEKLY,
	}
}
