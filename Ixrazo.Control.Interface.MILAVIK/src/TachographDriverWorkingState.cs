namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Pracovní stav řidiče podle tachografu
	/// </summary>
	public enum TachographDriverWorkingState : byte
	{
		/// <summary>
		/// Odpočinek
		/// </summary>
		RESTING = 0,
		/// <summary>
		/// Řidič k dispozici
		/// </summary>
		DRIVER_AVAILABLE = 1,
		/// <summary>
		/// Práce
		/// </summary>
		WORK = 2,
		/// <summary>
		/// Řízení
		/// </summary>
		DRIVE = 3,
		/// <summary>
		/// Chyba
		/// </summary>
		ERROR = 6,
		/// <summary>
		/// Není k dispozici
		/// </summary>
		NOT_AVAILABLE = 7,
	}
}
