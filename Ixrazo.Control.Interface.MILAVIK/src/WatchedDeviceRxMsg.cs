/*
 * Base for messages received from watched devices. It records when the message originated, the
 * device type, the medium it arrived over, and sender details: a phone number and SCTS value for
 * SMS, or an IP address and provider id for GPRS. Each constructor fills one group and blanks the
 * other, so the medium shows which fields are meaningful. The KnownType list lets a data contract
 * serializer recognise each listed subclass where this base type is declared.
 */
using System;
using System.Runtime.Serialization;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    [KnownType(typeof(KKMDeviceBaseFormatRxMsg))]
    [KnownType(typeof(SyvaNiaviceBaseFormatRxMsg))]
    [KnownType(typeof(TeltonikaRxAVLMsg))]
    [KnownType(typeof(SyvaNiaviceRxMsg))]
    [KnownType(typeof(Etloc50BaseFormatRxMsg))]
    [KnownType(typeof(Etloc50RecorderInfoRxMsg))]
    [KnownType(typeof(Etloc50RecordsRxMsg))]
    [KnownType(typeof(LevelDeviceRxINSmsg))]
    [KnownType(typeof(LxxWatchesRxMsg))]
    [KnownType(typeof(LxxWatchesRxRRImsg))]
    [KnownType(typeof(LevelDeviceRxBinaryMsg))]
    [KnownType(typeof(LevelDeviceRxBasicAwbMsg))]
    [KnownType(typeof(KKMDeviceRxMsg))]
    [KnownType(typeof(TeltonikaRxAVL_UDP_Msg))]
    [KnownType(typeof(SXMDeviceRxMsg))]
    [KnownType(typeof(SXMDeviceBaseFormatMsg))]
    [KnownType(typeof(LevelDeviceGPSMsg))]
    [KnownType(typeof(LevelDeviceReportInfoMsg))]
    [KnownType(typeof(LevelDeviceNegResponseMsg))]
    [KnownType(typeof(LevelDevicePINGMsg))]
    [KnownType(typeof(LevelDeviceReportDataMsg))]
    [KnownType(typeof(LevelDeviceRxAwbMsg))]
    public class WatchedDeviceRxMsg : BusinessObjectBase
    {
        private DateTime _originationTimeUTC;
        private WatchedDeviceType _deviceType;
        private CommunicationMedium _medium;
        private string _tlfNum;
        private DateTime? _scts;
        private IPAddress _ip;
        private Guid? _ipProviderID;   
        
        /// <summary>
        /// Leaves every field at its default; TlfNum still returns an empty string because its
        /// getter replaces null.
        /// </summary>
        public WatchedDeviceRxMsg() :
            base()
        {
            // NOTHING
        }    
        
        /// <summary>
        /// For Outbox message processing purpose.
        /// </summary>
        public WatchedDeviceRxMsg(DateTime extOriginationTimeUTC, WatchedDeviceType extDeviceType, string extTlfNum, DateTime? extSCTS) :
            base()
        {
            // Only the SMS group is filled; IP and IPProviderID are explicitly null, so readers
            // can test for them.
            Medium = Ixrazo.Utils.CommSIL.CommunicationMedium.GSM_SMS;
            OriginationTimeUTC = extOriginationTimeUTC;
            DeviceType = extDeviceType;
            IP = null;
            IPProviderID = null;
            TlfNum = (extTlfNum != null) ? extTlfNum : string.Empty;
            SCTS = extSCTS;            
        }

        /// <summary>
        /// For GPRS message processing purpose.
        /// </summary>
        public WatchedDeviceRxMsg(DateTime extOriginationTimeUTC, WatchedDeviceType extDeviceType, CommunicationMedium extMedium,
                                  IPAddress extIP, Guid extIPProviderID) :
            base()
        {
            // The check runs before any field is set, so an unsupported medium such as GSM_SMS
            // produces no half-built object; the exception names extMedium as the parameter.
            if (extMedium != CommunicationMedium.GPRS_TCP && extMedium != CommunicationMedium.GPRS_UDP)
            {
                throw new ArgumentOutOfRangeException("extMedium", "Supported communication mediums are CommunicationMedium.GPRS_TCP CommunicationMedium.GPRS_UDP only");
            } 
            
            Medium = extMedium;            
            OriginationTimeUTC = extOriginationTimeUTC;
            DeviceType = extDeviceType;
            IP = extIP;
            // The Guid argument becomes a nullable value that always holds a value on this path,
            // while the SMS fields are blanked.
            IPProviderID = extIPProviderID;            
            TlfNum = string.Empty;
            SCTS = null;            
        }

        #region Properties (Serializable)
        /// <summary>
        /// Stored as given; nothing here converts it to UTC.
        /// </summary>
        public virtual DateTime OriginationTimeUTC
        {
            set
            {
                lock (syncObj)
                {
                    _originationTimeUTC = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _originationTimeUTC;
                }
            }
        }

        public virtual WatchedDeviceType DeviceType
        {
            set
            {
                lock (syncObj)
                {
                    _deviceType = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _deviceType;
                }
            }
        }

        public virtual CommunicationMedium Medium
        {
            set
            {
                lock (syncObj)
                {
                    _medium = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _medium;
                }
            }
        }

        /// <summary>
        /// Null is normalised to an empty string on both write and read, so callers never get null
        /// from this property.
        /// </summary>
        public virtual string TlfNum
        {
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        _tlfNum = value;
                    }
                    else
                    {
                        _tlfNum = string.Empty;
                    }
                }
            }

            get
            {
                lock (syncObj)
                {
                    if (_tlfNum == null)
                    {
                        _tlfNum = string.Empty;
                    }

                    return _tlfNum;
                }
            }
        }

        /// <summary>
        /// Null means no SCTS is present; the GPRS constructor always leaves it null.
        /// </summary>
        public virtual DateTime? SCTS
        {
            set
            {
                _scts = value;
            }

            get
            {
                lock (syncObj)
                {
                    return _scts;
                }
            }
        }

        public virtual IPAddress IP
        {
            set
            {
                lock (syncObj)
                {
                    _ip = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _ip;
                }
            }
        }

        /// <summary>
        /// Null on SMS messages and after default construction; otherwise it takes the value passed
        /// to the GPRS constructor.
        /// </summary>
        public virtual Guid? IPProviderID
        {
            set
            {
                lock (syncObj)
                {
                    _ipProviderID = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _ipProviderID;
                }
            }
        }
        #endregion
    }
}
