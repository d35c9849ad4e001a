/*
 * Represents a message received from a watched device of type SXMxx. The base class gets the
 * origination time in UTC, the phone number, an optional SCTS and the fixed device type. This
 * class adds the message type, modem ID, message index, modem version and watched borders, each
 * read and written under the inherited syncObj lock.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Lets a data contract serializer accept an SXMDeviceBaseFormatMsg instance wherever this type
	/// is declared.
	/// </summary>
	[KnownType(typeof(SXMDeviceBaseFormatMsg))]
	public class SXMDeviceRxMsg : WatchedDeviceRxMsg
	{
		#region Fields
		private SXMMsgType _msgType;
		private Int16 _modemID;
		private Int16 _msgIndex;
		private SXMModemVersion _modemVersion;
		private SXMWatchedBorders _watchedBorders;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Leaves all five fields at their type defaults instead of NoFound and Unknown.
		/// </summary>
		public SXMDeviceRxMsg(): base()
		{
			//parameterless constructor, only for deserialization
		}
		/// <summary>
		/// extSCTS may be null. Modem version starts as NoFound and borders as Unknown, and both
		/// keep these values until a caller sets them.
		/// </summary>
		public SXMDeviceRxMsg(DateTime extOriginationTimeUTC,  string extTlfNum, Nullable<DateTime> extSCTS,
            SXMMsgType extMsgType, Int16 extModemID, Int16 extMsgIndex) 
			: base(extOriginationTimeUTC, WatchedDeviceType.SXMxx, extTlfNum, extSCTS)
		{
			MsgType = extMsgType;
			ModemID = extModemID;
			MsgIndex = extMsgIndex;
			ModemVersion = SXMModemVersion.NoFound;
			WatchedBorders = SXMWatchedBorders.Unknown;
		}
		#endregion Constructors

		#region Properties
		public virtual SXMMsgType MsgType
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
		public virtual Int16 ModemID
		{
			get 
			{
				lock (syncObj) 
				{
					return _modemID;
				}
			}
			set 
			{
				lock (syncObj) 
				{
					_modemID = value;
				}
			}
		}
		public virtual Int16 MsgIndex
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
		public virtual SXMModemVersion ModemVersion
		{
			get 
			{
				lock (syncObj) 
				{
					return _modemVersion;
				}
			}
			set 
			{
				lock (syncObj) 
				{
					_modemVersion = value;
				}
			}
		}
		public virtual SXMWatchedBorders WatchedBorders
		{
			get 
			{
				lock (syncObj) 
				{
					return _watchedBorders;
				}
			}
			set 
			{
				lock (syncObj) 
				{
					_watchedBorders = value;
				}
			}
		}
		#endregion Properties
	}
}
