/*
 * Represents a received Teltonika AVL message: the device IMEI, the codec used and the list of
 * basic AVL records it carried. It builds on WatchedDeviceRxMsg, reached either by an IP route
 * (medium, address and provider) or by an SMS route (number and service-center time). Every
 * constructor sets the codec to Codec08 as a default, and the properties lock on the inherited
 * syncObj.
 */
using Ixrazo.Control.Interface.MILAVIK.Interface;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;
using System.Net;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Lets a DataContractSerializer accept a TeltonikaRxAVL_UDP_Msg wherever this type is
    /// declared.
    /// </summary>
    [KnownType(typeof(TeltonikaRxAVL_UDP_Msg))]
    public class TeltonikaRxAVLMsg : WatchedDeviceRxMsg, ITeltonikaRxAVLMsg
    {
        private long _imei;
        private ICollection<TeltonikaBasicAvlRecord> _records;
        private TeltonikaCodecID _codecID;

        public TeltonikaRxAVLMsg()
            : base()
        {
            // The other constructors pass TELTONIKA to the base, so this one has to set DeviceType
            // itself.
            this.DeviceType = WatchedDeviceType.TELTONIKA;            
            this.CodecID = TeltonikaCodecID.Codec08;
        }

        public TeltonikaRxAVLMsg(DateTime extOriginationTimeUTC, CommunicationMedium extMedium, IPAddress extIP, Guid extIPProviderID)
            : base(extOriginationTimeUTC, WatchedDeviceType.TELTONIKA, extMedium, extIP, extIPProviderID)
        {
            this.CodecID = TeltonikaCodecID.Codec08;
        }

        public TeltonikaRxAVLMsg(DateTime extOriginationTimeUTC, string extTlfNum, DateTime? extSCTS)
            : base(extOriginationTimeUTC, WatchedDeviceType.TELTONIKA, extTlfNum, extSCTS)
        {
            this.CodecID = TeltonikaCodecID.Codec08;
        }

        /// <summary>
        /// The IMEI is held as a long, and the lock keeps the 64-bit read and write whole where
        /// that is not atomic.
        /// </summary>
        public virtual long IMEI
        {
            get
            {
                long ret;

                lock (syncObj)
                {
                    ret = _imei;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _imei = value;
                }
            }
        }

        public virtual ICollection<TeltonikaBasicAvlRecord> Records
        {
            get
            {
                ICollection<TeltonikaBasicAvlRecord> ret;

                lock (syncObj)
                {
                    // The list is created on first read, and the stored list itself is returned so
                    // callers add records directly. The lock guards only obtaining the reference.
                    if (_records == null)
                    {
                        _records = new List<TeltonikaBasicAvlRecord>();
                    }
                    ret = _records;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Read-only input, such as an array, is copied into a List so Records
                        // stays writable. A writable collection is kept and shared with the
                        // caller, and null resets the records to an empty list.
                        if (value.IsReadOnly)
                        {
                            _records = new List<TeltonikaBasicAvlRecord>(value);
                        }
                        else
                        {
                            _records = value;
                        }
                    }
                    else
                    {
                        _records = new List<TeltonikaBasicAvlRecord>();
                    }
                }
            }
        }

        public virtual TeltonikaCodecID CodecID
        {
            get
            {
                TeltonikaCodecID ret;

                lock (syncObj)
                {
                    ret = _codecID;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _codecID = value;
                }
            }
        }
    }
}
