/*
 * Message received from a key receiver unit. It adds a message type, a unit ID and a message time
 * to WatchedDeviceRxMsg, and both constructors set the medium to local file. The DeviceType
 * property always reads KeyReceiverUnit, and its setter discards any value, including the
 * assignment in the default constructor. Each of its own properties reads and writes its field
 * under the syncObj lock from the base class.
 */
using System;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	//************************************************
	//*** CLASS KKMDeviceRxMsg
	//************************************************ 
	public class KKMDeviceRxMsg : WatchedDeviceRxMsg
	{
		//*********************
		//*** PRIVATE
		//*********************
		private KKMDeviceRxMsgType _rxMsgType = default(KKMDeviceRxMsgType);
		private long _unitID = default(long);
		private DateTime _msgTimeUTC = default(DateTime);
		 


		//*********************
		//*** PUBLIC
		//********************* 
		 //******************************************
		 //*** DefaultConstructor()
		 //******************************************
		 public KKMDeviceRxMsg()
			: base()
		 {
			this.DeviceType = WatchedDeviceType.KeyReceiverUnit;
			this.Medium = CommunicationMedium.LocalFile;
			// Origination time is stamped with the current UTC time. MsgTimeUTC, UnitID and
			// RxMsgType keep their defaults: DateTime.MinValue, 0 and the enum's zero value.
			this.OriginationTimeUTC = DateTime.UtcNow;
		 }
 
		//******************************************
		//*** Constructor
		//******************************************
		public KKMDeviceRxMsg(KKMDeviceRxMsgType extRxMsgType, DateTime extOriginationTimeUTC, DateTime extMsgTimeUTC, long extUnitID)
			: base(extOriginationTimeUTC, WatchedDeviceType.KeyReceiverUnit, null, null)
		{
			// Origination time comes from the caller and goes to the base constructor. MsgTimeUTC
			// is a second time, also supplied by the caller and stored separately.
			this.MsgTimeUTC = extMsgTimeUTC;
			this.Medium = CommunicationMedium.LocalFile;
			this.RxMsgType = extRxMsgType;
			this.UnitID = extUnitID;
		}


		//********************************
		//************* ACCESSORS
		//********************************
		#region accessors

		public override WatchedDeviceType DeviceType
		{
			get
			{
				return WatchedDeviceType.KeyReceiverUnit;
			}
			set
			{
				// Assignments are dropped so that DeviceType can never read as anything but
				// KeyReceiverUnit.
				return;
			}
		}

		public virtual KKMDeviceRxMsgType RxMsgType
		{
		    get
		    {
				// Reads and writes share the base syncObj, so a value is never read while another
				// thread holding that lock is assigning it.
				lock (syncObj) return _rxMsgType;
		    }
		    set
		    {
				lock (syncObj) _rxMsgType = value;
		    }
		}

		public virtual long UnitID
		{
		    get
		    {
				lock (syncObj) return _unitID;
		    }
		    set
		    {
				lock (syncObj) _unitID = value;
		    }
		}


		public virtual DateTime MsgTimeUTC
		{
		    get
		    {
				lock (syncObj) return _msgTimeUTC;
		    }
		    set
		    {
				lock (syncObj) _msgTimeUTC = value;
		    }
		}
	  #endregion accessors
	}
}
