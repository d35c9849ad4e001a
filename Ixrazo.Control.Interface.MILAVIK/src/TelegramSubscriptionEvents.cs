namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Typ události pro odběr zpráv
	/// </summary>
	public enum TelegramSubscriptionEvents
	{
		/// <summary>
		/// Vozidlo zahájilo provoz
		/// </summary>
		VehicleRideBegin = 0,
		/// <summary>
		/// Vozidlo ukončilo provoz
		/// </summary>
		VehicleRideEnd = 1,
	}
}
