namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Typ jízdy v externím systému ELS IS, EWS IS
	/// </summary>
	public enum RideTypeExternalSystem : byte
	{
		/// <summary>
		/// Soukromá jízda B
		/// </summary>
		PRIVATE,
		/// <summary>
		/// Služební jízda S v EWS
		/// </summary>
		BUSINESS
	}
}
