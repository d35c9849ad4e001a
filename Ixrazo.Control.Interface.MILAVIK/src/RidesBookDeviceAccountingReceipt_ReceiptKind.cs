namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Druh účtenky zařízení v knize jízd
	/// </summary>
	public enum RidesBookDeviceAccountingReceipt_ReceiptKind : byte
	{
		/// <summary>
		/// Jiný
		/// </summary>
		ANOTHER,
		/// <summary>
		/// Palivo
		/// </summary>
		FUEL,
		/// <summary>
		/// Servis
		/// </summary>
		SERVICE,
		/// <summary>
		/// Zboží
		/// </summary>
		GOODS,
		/// <summary>
		/// Sleva
		/// </summary>
		DISCOUNT,
	}
}
