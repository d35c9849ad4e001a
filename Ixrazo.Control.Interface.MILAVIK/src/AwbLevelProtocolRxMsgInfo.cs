using System;

using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Informace o přijaté zprávě z protokolu AWB_Level
	/// </summary>
	public class AwbLevelProtocolRxMsgInfo 
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public AwbLevelProtocolRxMsgInfo()
		{
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="extMsgTime">Čas příchozí zprávy</param>
		/// <param name="extMedium">Komunikační šina, na které byla zpráva přijata</param>
		/// <param name="extMsgType">Typ zprávy</param>
		/// <param name="extSCTS">Definovaný čas komunikačního serveru, kterým k</param>
		/// <param name="extTlfNum">Telefonní číslo, na kterém byla přijata zpráva</param>
		/// <param name="extIP">Adresa komunikačního serveru</param>
		/// <param name="extProtocolVersion">Verze protokolu</param>
		public AwbLevelProtocolRxMsgInfo(System.Nullable< System.DateTime> extMsgTime, CommunicationMedium extMedium, LevelAwbMsgType extMsgType, System.Nullable< System.DateTime> extSCTS, string extTlfNum, IPAddress extIP, LevelAwbProtocolVersion extProtocolVersion)
		{
			// The assignments run through the setters, so the TlfNum limit and null rule also
			// apply to constructor input; MsgTime may be null here, unlike in
			// LevelProtocolRxMsgInfo.
			MsgTime = extMsgTime;
			Medium = extMedium;
			MsgType = extMsgType;
			SCTS = extSCTS;
			TlfNum = extTlfNum;
			IP = extIP;
			ProtocolVersion = extProtocolVersion;
		}
		
	/// <summary>
	/// One lock per instance makes each accessor atomic, but reading several properties one after
	/// another is not a consistent snapshot.
	/// </summary>
	private readonly object syncObj = new object();

		private System.Nullable<System.DateTime>  _msgTime;
		
		private CommunicationMedium _medium;
		
		private LevelAwbMsgType _msgType;
		
		private System.Nullable<System.DateTime>  _scts;
		
		private string _tlfNum;
		
		private IPAddress _ip;
		
		private LevelAwbProtocolVersion _protocolVersion;
		
		/// <summary>
		/// Čas příchozí zprávy
		/// </summary>
		public virtual System.Nullable<System.DateTime> MsgTime
		{
			get
			{
			lock (syncObj)
				{
					return _msgTime;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_msgTime = value;
				}
			}
			
		}
		/// <summary>
		/// Komunikační šina, na které byla zpráva přijata
		/// </summary>
		public virtual CommunicationMedium Medium
		{
			get
			{
			lock (syncObj)
				{
					return _medium;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_medium = value;
				}
			}
			
		}
		/// <summary>
		/// Typ zprávy
		/// </summary>
		public virtual LevelAwbMsgType MsgType
		{
			get
			{
			lock (syncObj)
				{
					return _msgType;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_msgType = value;
				}
			}
			
		}
		/// <summary>
		/// Definovaný čas komunikačního serveru, kterým komunikační server odeslal zprávu. Vždy je shodný s časem přijetí zprávy u stanice AWB Linky 1.
		/// </summary>
		public virtual System.Nullable<System.DateTime> SCTS
		{
			get
			{
			lock (syncObj)
				{
					return _scts;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_scts = value;
				}
			}
			
		}
		/// <summary>
		/// Telefonní číslo, na kterém byla přijata zpráva (nepovinný)
		/// </summary>
		public virtual string TlfNum
		{
			get
			{
			lock (syncObj)
				{
					// An instance made with the parameterless constructor starts with a null
					// field; the first read replaces it with empty, so TlfNum never returns null.
					if (_tlfNum == null)
					{
						_tlfNum = string.Empty;
					}
					return _tlfNum;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					if (value != null)
					{
						// Input over 30 characters is silently cut to its first 30; a string of
						// exactly 30 is kept whole.
						if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
						{
							_tlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
						}
						else
						{
							_tlfNum = value;
						}
					}
					else
					{
						// The number is optional, so null input is stored as empty instead of
						// raising an error.
						_tlfNum = string.Empty;
					}
				}
			}
			
		}
		/// <summary>
		/// Adresa komunikačního serveru (nepovinný)
		/// </summary>
		public virtual IPAddress IP
		{
			get
			{
			lock (syncObj)
				{
					return _ip;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_ip = value;
				}
			}
			
		}
		/// <summary>
		/// Verze protokolu
		/// </summary>
		public virtual LevelAwbProtocolVersion ProtocolVersion
		{
			get
			{
			lock (syncObj)
				{
					return _protocolVersion;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_protocolVersion = value;
				}
			}
			
		}
		/// <summary>
		/// The copy holds the same IPAddress reference as the original; each value is read under
		/// its own lock, so a copy taken during concurrent writes may mix states.
		/// </summary>
		public virtual AwbLevelProtocolRxMsgInfo DeepCopy() 
		{
			return new AwbLevelProtocolRxMsgInfo(MsgTime, Medium, MsgType, SCTS, TlfNum, IP, ProtocolVersion);
		}
	}
}
