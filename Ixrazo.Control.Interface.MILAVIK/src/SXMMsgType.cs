namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// SXM typ zpráv
	/// </summary>
	public enum SXMMsgType : byte
	{
		/// <summary>
		/// Neznámý typ
		/// </summary>
		UNDEFINED = 0x00,

		/// <summary>
		/// Polohová zpráva
		/// </summary>
		POSITION = 0x02,
		/// <summary>
		/// Kvitanční poplašná zpráva
		/// </summary>
		OUT_ACK = 0x03,
		/// <summary>
		/// Kvitanční zpráva k ukončoní poplachu
		/// </summary>
		ALARM_END_ACK = 0x04,
		/// <summary>
		/// Kvitanční zpráva na zápis konfigurace
		/// </summary>
		CONFIG_ACK = 0x05,
		/// <summary>
		/// Žádost o odeslání konfigurace
		/// </summary>
		GET_CONFIG = 0x07,
		/// <summary>
		/// Zalogování vjezdu do RP
		/// </summary>
		ALARM_BEGIN = 0x08,
		/// <summary>
		/// Kvitance na změnu konfigurace RP
		/// </summary>
		CHANGE_ROUTE_CONFIG_ACK = 0x09,
		/// <summary>
		/// Odeslání zapamatovaných vlastností RP
		/// </summary>
		GIVE_STORED_RP_PROP = 0x0A,
		/// <summary>
		/// Žádost o příjem dat RP
		/// </summary>
		STORE_ROUTE_DATA_ACK = 0x0B,
		/// <summary>
		/// Informace o přijetí posledního datového paketu RP
		/// </summary>
		STORE_ROUTE_DATA_FINISH_ACK = 0x0C,
		/// <summary>
		/// Množina RP výměna časových korekcí
		/// </summary>
		SET_SPEED_LIMIT_CHECK_ACK = 0x0D,
		/// <summary>
		/// Potvrzení přijetí dat bodu min/max rychlosti
		/// </summary>
		STORE_PS_DATA_ACK = 0x0E,
		/// <summary>
		/// Ukončení odesílaní dat bodu min/max rychlosti
		/// </summary>
		STORE_PS_DATA_FINISH_ACK = 0x0F,
		/// <summary>
		/// Vložení bodu vjezdu nebo výjezdu - pouze pro MINI1
		/// </summary>
		ENTRY_EXIT_CHECK_POINT = 0x10,

		/// <summary>
		/// Nastavení času obsluž. bodů
		/// </summary>
		CHANGE_POINTS_SET_TIME_CORRECTION_ACK = 0x20,
		/// <summary>
		/// Textová zpráva ze serveru (instrukce navigátora - musí být vyžádána)
		/// </summary>
		TEXT_MESSAGE = 0x22,
		/// <summary>
		/// Kumulovaný obsah polohové zprávy pro SXOwareII
		/// </summary>
		CUMULATED_PERIODIC_MESSAGE = 0x23,
		/// <summary>
		/// Chyba při autorizaci uživatele
		/// </summary>
		UNAUTHORIZED_ACCESS = 0x26,

		/// <summary>
		/// Vyčtení konfiguraci zarízení
		/// </summary>
		READ_DEVICE_CFG = 0x27,
		/// <summary>
		/// Vyčtení zakladni konfigurace
		/// </summary>
		READ_BASIC_CFG = 0x28,
		/// <summary>
		/// Vyčtení konfigurace sériových portů
		/// </summary>
		READ_SER_PORTS_CFG = 0x29,
		/// <summary>
		/// Vyčtení konfigurace výstupu
		/// </summary>
		READ_OUTPUTS_CFG = 0x2A,
		/// <summary>
		/// Vyčtení konfigurace binárních vstupu
		/// </summary>
		READ_BIN_INPUTS_CFG = 0x2B,
		/// <summary>
		/// Vyčtení konfigurace analogových vstupu
		/// </summary>
		READ_ANALOG_INPUTS_CFG = 0x2C,
		/// <summary>
		/// Vyčtení konfigurace pagerových provozoven
		/// </summary>
		READ_COMM_CENTERs_CFG = 0x2D,
		/// <summary>
		/// Vyčtení konfigurace pagerových provozoven pro udalosti
		/// </summary>
		READ_COMM_CENTERs_FOR_EVENTs_CFG = 0x2E,
		/// <summary>
		/// Vyčtení identifikace čísla provozovny
		/// </summary>
		READ_COMM_CHANNELs_CFG = 0x2F,
		/// <summary>
		/// Vyčtení parametru provozovny 2
		/// </summary>
		READ_COMM_CENTERs_CFG_PART2 = 0x3B,
		/// <summary>
		/// Vyčtení konfigurace primárnech hranic
		/// </summary>
		READ_PRIMARY_BORDERS_CFG = 0x3D,
		/// <summary>
		/// Vyčtení konfigurace vedlejších hranic
		/// </summary>
		READ_SECONDARY_BORDERS_CFG = 0x3F,
		/// <summary>
		/// Konfigurace čtečky karet MINI IV pro zamykací zařízení Ekolock
		/// </summary>
		READ_ID_CARD_READER_CFG = 0x41,
		/// <summary>
		/// Vyčtení konfigurace QPGO QNT komponenty
		/// </summary>
		READ_PGO_CFG = 0x46,
		/// <summary>
		/// Rozšířená funkce SXM ModuleI a SXW ModuleII
		/// </summary>
		READ_EXTENDED_FUNCTIONS_CFG = 0x51,
		/// <summary>
		/// Vyčtení rozšířené konfigurace telef. kanálů
		/// </summary>
		READ_COMM_CENTERs_EXTENDED_CFG = 0x53,

		/// <summary>
		/// Zapsání konfiguraci zarízení
		/// </summary>
		WRITE_DEVICE_CFG = 0x30,
		/// <summary>
		/// Zapsání zakladni konfigurace
		/// </summary>
		WRITE_BASIC_CFG = 0x31,
		/// <summary>
		/// Zapsání konfigurace sériových portů
		/// </summary>
		WRITE_SER_PORTS_CFG = 0x32,
		/// <summary>
		/// Zapsání konfigurace výstupu
		/// </summary>
		WRITE_OUTPUTS_CFG = 0x33,
		/// <summary>
		/// Zapsání konfigurace binárních vstupu
		/// </summary>
		WRITE_BIN_INPUTS_CFG = 0x34,
		/// <summary>
		/// Zapsání konfigurace analogových vstupu
		/// </summary>
		WRITE_ANALOG_INPUTS_CFG = 0x35,
		/// <summary>
		/// Zapsání konfigurace pagerových provozoven
		/// </summary>
		WRITE_COMM_CENTERs_CFG = 0x36,
		/// <summary>
		/// Zapsání konfigurace pagerových provozoven pro udalosti
		/// </summary>
		WRITE_COMM_CENTERs_FOR_EVENTs_CFG = 0x37,
		/// <summary>
		/// Zapsání identifikace čísla provozovny
		/// </summary>
		WRITE_COMM_CHANNELs_CFG = 0x38,
		/// <summary>
		/// Uloží parametry konfigurační struktury do FLASH paměti
		/// </summary>
		STORE_SYSTEM_CFG_DATA_TO_FLASH = 0x39,
		/// <summary>
		/// Zapis parametru provozovny 2
		/// </summary>
		WRITE_COMM_CENTERs_CFG_PART2 = 0x3C,
		/// <summary>
		/// Zapsání konfigurace primárnech hranic
		/// </summary>
		WRITE_PRIMARY_BORDERS_CFG = 0x3E,
		/// <summary>
		/// Zapsání konfigurace vedlejších hranic
		/// </summary>
		WRITE_SECONDARY_BORDERS_CFG = 0x40,
		/// <summary>
		/// Konfigurace čtečky karet MINI IV pro zamykací zařízení Ekolock
		/// </summary>
		WRITE_ID_CARD_READER_CFG = 0x42,
		/// <summary>
		/// Zapsání konfigurace QPGO QNT komponenty
		/// </summary>
		WRITE_PGO_CFG = 0x47,
		/// <summary>
		/// Rozšířená funkce SXM ModuleI a SXW ModuleII
		/// </summary>
		WRITE_EXTENDED_FUNCTIONS_CFG = 0x52,
		/// <summary>
		/// Zapis rozšířené konfigurace telef. kanálů
		/// </summary>
		WRITE_COMM_CENTERs_EXTENDED_CFG = 0x54,

		/// <summary>
		/// Změna konfigurace EAM
		/// </summary>
		CHANGE_EAM_CFG = 0x43,
		/// <summary>
		/// Zpětný výpis konfigurace EAM
		/// </summary>
		READ_EAM_CFG = 0x44,

		/// <summary>
		/// Servisní alarm odchozí zprava
		/// </summary>
		SERVIS_OUT = 0x83,
		/// <summary>
		/// Servisní alarm konec
		/// </summary>
		SERVIS_ALARM_END = 0x84,
		/// <summary>
		/// Servisní konfigurace alarmu
		/// </summary>
		SERVIS_CONFIG = 0x85
	}
}
