namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Verze Teltonika protokolu
	/// </summary>
	public enum TeltonikaProtocolVariants : byte
	{
		/// <summary>
		/// Standardní verze LV-CAN 200 s možností připojení externí FMS-CAN 200 
		/// </summary>
		STANDARD_LVCAN_EXTERNAL = 0,
		/// <summary>
		/// FMB64x s integrovanou FMS-CAN 400
		/// </summary>
		FMB64x_FMS = 1,
		/// <summary>
		/// FMB64x s integrovanou LV-CAN 200
		/// </summary>
		FMB64x_LV_CAN = 2,
		/// <summary>
		/// FMB64x s integrovanou FMS-CAN 400 pro hi-resolution ukazatel ujeté trasy, tim se meni priorita I/O dat
		/// </summary>
		FMB64x_FMS_HI_RES_TFC_L = 3,
		/// <summary>
		/// FMB64x s integrovanou FMS-CAN 400 pro hi-resolution ukazatel ujeté trasy, tim se meni priorita I/O dat
		/// </summary>
		FMB64x_FMS_HI_RES_TFC_ML = 4,
		/// <summary>
		/// FMB9xx s vlastní implementací tachografu a driver karty přes dva dalby in
		/// </summary>
		FMB9xx_IN2 = 5,
		/// <summary>
		/// GH5200 s podporou pagingu
		/// </summary>
		GH5200_PAGER = 6
	}
}
