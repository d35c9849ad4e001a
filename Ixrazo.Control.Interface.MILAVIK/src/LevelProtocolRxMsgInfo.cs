using System;

using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Informace o přijaté zprávě z protokolu level
	/// </summary>
	public class LevelProtocolRxMsgInfo 
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public LevelProtocolRxMsgInfo()
		{
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="extMsgTime">Čas příchozí zprávy</param>
		/// <param name="extMedium">Komunikační šina, na které byla zpráva přijata</param>
		/// <param name="extMsgIndex">Index zprávy</param>
		/// <param name="extMsgType">Typ zprávy</param>
		/// <param name="extSCTS">Definovaný čas komunikačního serveru, kterým k</param>
		/// <param name="extTlfNum">Telefonní číslo, na kterém byla přijata zpráva</param>
		/// <param name="extIP">Adresa komunikačního serveru</param>
		public LevelProtocolRxMsgInfo(System.DateTime extMsgTime, CommunicationMedium extMedium, System.Nullable< byte> extMsgIndex, LevelDeviceService extMsgType, System.Nullable< System.DateTime> extSCTS, string extTlfNum, IPAddress extIP)
		{
			// The constructor assigns through the setters, so TlfNum is normalised here as well:
			// null becomes empty and longer input is cut to 30 characters.
			MsgTime = extMsgTime;
			Medium = extMedium;
			MsgIndex = extMsgIndex;
			MsgType = extMsgType;
			SCTS = extSCTS;
			TlfNum = extTlfNum;
			IP = extIP;
		}
		
	/// <summary>
	/// Every property locks this object, so single reads and writes are atomic, though a sequence
	/// of reads is not taken as one snapshot.
	/// </summary>
	private readonly object syncObj = new object();

		private System.DateTime _msgTime;
		
		private CommunicationMedium _medium;
		
		private System.Nullable<byte>  _msgIndex;
		
		private LevelDeviceService _msgType;
		
		private System.Nullable<System.DateTime>  _scts;
		
		private string _tlfNum;
		
		private IPAddress _ip;
		
		/// <summary>
		/// Čas příchozí zprávy
		/// </summary>
		public virtual System.DateTime MsgTime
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
		/// Index zprávy
		/// </summary>
		public virtual System.Nullable<byte> MsgIndex
		{
			get
			{
			lock (syncObj)
				{
					return _msgIndex;
				}
			}
			
			set
			{
			lock (syncObj)
				{
					_msgIndex = value;
				}
			}
			
		}
		/// <summary>
		/// Typ zprávy
		/// </summary>
		public virtual LevelDeviceService MsgType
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
		/// Definovaný čas komunikačního serveru, kterým komunikační server odeslal zprávu.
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
		/// Telefonní číslo, na kterém byla přijata zpráva
		/// </summary>
		public virtual string TlfNum
		{
			get
			{
			lock (syncObj)
				{
					// This keeps the no-null rule even for an instance built with the
					// parameterless constructor, where the field starts as null; the first read
					// writes empty into the field.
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
						// A number longer than 30 characters is truncated without any error, so 35
						// characters in gives the first 30 back out.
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
						// Null is stored as empty, so callers can tell that no number was given
						// only by checking for an empty string.
						_tlfNum = string.Empty;
					}
				}
			}
			
		}
		/// <summary>
		/// Adresa komunikačního serveru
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
		/// Informace o přijaté zprávě z protokolu level
		/// </summary>
		public virtual LevelProtocolRxMsgInfo DeepCopy() 
		{
			// IP is passed as the same reference, so the copy and the original share one IPAddress
			// object; all other fields are values or immutable strings.
			return new LevelProtocolRxMsgInfo(MsgTime, Medium, MsgIndex, MsgType, SCTS, TlfNum, IP);
		}
	}
}
