/*
 * An outgoing request to configure a device's two outputs. For each of out1 and out2 it carries an
 * On flag and an AlwaysOn flag, plus a protocol version. The full constructor fixes the event type
 * to Level_AWB_OutputsCfgRequest, and the device ID, phone number, operator, time and password go
 * to LevelWatchedDevice_Awb_TxEvent. Every property takes the inherited syncObj lock on read and
 * write. The parameterless constructor leaves all four flags false and the version at the enum's
 * zero value.
 */
using System;
using System.Threading;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelWatchedDevice_Awb_ChangeOut_TxEvent : LevelWatchedDevice_Awb_TxEvent
    {
        #region Properties


        /// <summary>
        /// ovlivnuje stav jackB out1
        /// </summary>
        private bool _out1On;
        /// <summary>
        /// ovlivnuje stav jackB out1
        /// </summary>
        public virtual bool Out1On
        {
            // The four flags are independent, and no combination is checked, so any pairing of On
            // and AlwaysOn can be stored.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _out1On;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _out1On = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// ovlivnuje stav jackB out1
        /// </summary>
        private bool _out1AlwaysOn;
        /// <summary>
        /// ovlivnuje stav jackB out1
        /// </summary>
        public virtual bool Out1AlwaysOn
        {
            // Out1AlwaysOn is stored apart from Out1On, so setting one never changes the other.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _out1AlwaysOn;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _out1AlwaysOn = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// ovlivnuje stav jackB out2
        /// </summary>
        private bool _out2On;
        /// <summary>
        /// ovlivnuje stav jackB out2
        /// </summary>
        public virtual bool Out2On
        {
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _out2On;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _out2On = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// ovlivnuje stav jackB out2
        /// </summary>
        private bool _out2AlwaysOn;
        /// <summary>
        /// ovlivnuje stav jackB out2
        /// </summary>
        public virtual bool Out2AlwaysOn
        {
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _out2AlwaysOn;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _out2AlwaysOn = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// verze protokolu
        /// </summary>
        private LevelAwbProtocolVersion protocolVersion;
        /// <summary>
        /// verze protokolu
        /// </summary>
        public virtual LevelAwbProtocolVersion ProtocolVersion
        {
            // Each request carries its own protocol version, so two requests for the same device
            // can be built for different versions.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return protocolVersion;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    protocolVersion = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }

        #endregion Properties

        #region ctor

        /// <summary>
        /// Leaves every flag false and ProtocolVersion at its default, so any other values must be
        /// set afterwards through the properties.
        /// </summary>
        public LevelWatchedDevice_Awb_ChangeOut_TxEvent()
            : base()
        {

        }

        /// <summary>
        /// Unlike in the bool-value event, the caller cannot choose the event type: the base always
        /// receives Level_AWB_OutputsCfgRequest, again passed ahead of the device ID.
        /// </summary>
        public LevelWatchedDevice_Awb_ChangeOut_TxEvent(Guid extDeviceID,
                                                   String extTlfNum,
                                                   GSMOperator extGSMOperator,
                                                   DateTime extEventTime,
                                                   String extPassword,
                                                   bool extOut1On,
                                                   bool extOut1AlwaysOn,
                                                   bool extOut2On,
                                                   bool extOut2AlwaysOn,
                                                   LevelAwbProtocolVersion extProtocolVersion)
            : base(EventType.Level_AWB_OutputsCfgRequest, extDeviceID, extTlfNum, extGSMOperator, extEventTime, extPassword)
        {
            // The flags are assigned one at a time after the base constructor returns, each
            // through its own locked setter, so the event is complete only when this constructor
            // finishes.
            Out1On = extOut1On;
            Out1AlwaysOn = extOut1AlwaysOn;
            Out2On = extOut2On;
            Out2AlwaysOn = extOut2AlwaysOn;
            // The version is assigned last, and until then it holds the enum's zero value.
            ProtocolVersion = extProtocolVersion;
        }
        #endregion
    }

}
