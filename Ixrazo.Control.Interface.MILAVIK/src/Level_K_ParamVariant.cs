namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Typ Level -K parametry
	/// </summary>
	public enum Level_K_ParamVariant : byte
	{
		/// <summary>
		/// Neznámý
		/// </summary>
		UNKNOWN = 0,
		/// <summary>
		/// Krátká forma
		/// </summary>
		SHORT,
		/// <summary>
		/// Dlouhá forma
		/// </summary>
		LONG,
		/// <summary>
		/// Dynamická forma
		/// </summary>
		DYNAMIC,
	}
}
