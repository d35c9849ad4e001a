/*
 * Outgoing event for a watched device that always uses device type MOTOROLA_SPECTRA; it adds a
 * message index and a modem ID to what the base event carries. The base constructor receives the
 * phone number before the GSM operator, the reverse of this constructor's parameter order. Both
 * added values are read and written under the inherited syncObj lock.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class SXMWatchedDeviceTxEvent : WatchedDeviceTxEvent
    {
        //=====================================================================
        #region Data members
        //=====================================================================
        private Int16 _msgIndex;
        /// <summary>
        /// Both added fields stay 0 when the parameterless constructor is used.
        /// </summary>
        private Int16 _modemID;
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Constructors
        //=====================================================================
        public SXMWatchedDeviceTxEvent()
            : base()
        {
        }
        //---------------------------------------------------------
        public SXMWatchedDeviceTxEvent(EventType extEventType,
                                       Guid extDeviceID,
                                       Int16 extModemID,
                                       Int16 extMsgIndex,
                                       GSMOperator extGSMOperator,
                                       string extTlfNum,
                                       DateTime extEventTime)
            : base(extEventType,
                   extDeviceID,
                   WatchedDeviceType.MOTOROLA_SPECTRA,
                   extTlfNum,
                   extGSMOperator,
                   extEventTime)
        {
            // Set after the base constructor has run, through the locked properties.
            MsgIndex  = extMsgIndex;
            ModemID   = extModemID;
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Properties
        //=====================================================================
        public Int16 MsgIndex { get { lock (syncObj) { return _msgIndex; } } set { lock (syncObj) { _msgIndex = value; } } }
        /// <summary>
        /// A plain locked get and set with no range check, so any Int16 value, negative ones
        /// included, is stored.
        /// </summary>
        public Int16 ModemID  { get { lock (syncObj) { return _modemID; } } set { lock (syncObj) { _modemID = value; } } }
        //=====================================================================
        #endregion
        //=====================================================================
    }
}
