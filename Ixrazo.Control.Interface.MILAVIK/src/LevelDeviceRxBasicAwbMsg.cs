using System;
using Ixrazo.Control.InterfaceSIL;
using System.Runtime.Serialization;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Informacja o zdarzeniu odebranym w systemie AWB
    /// </summary>
    [KnownType(typeof(LevelDeviceRxINSmsg))]
    [KnownType(typeof(LevelDeviceRxAwbMsg))]
    public class LevelDeviceRxBasicAwbMsg : WatchedDeviceRxMsg
    {
        /// <summary>
        /// The message type is read and written only under syncObj through MsgType.
        /// </summary>
        private LevelAwbMsgType _msgType;

        /// <summary>
        /// Konstruktor inicjalizacyjny
        /// </summary>
        public LevelDeviceRxBasicAwbMsg() { this.DeviceType = WatchedDeviceType.LevelGC_072; }

        /// <summary>
        /// Konstruktor inicjalizacyjny
        /// </summary>
        /// <param name="extOriginationTimeUTC">Czas nadania wiadomości SMS</param>
        /// <param name="extTlfNum">Numer tel. nadawcy</param>
        /// <param name="extSCTS">Czas przetworzenia wiadomości SMS na serwerze Smsc</param>
        /// <param name="extMsgType">Typ wiadomości</param>
        public LevelDeviceRxBasicAwbMsg(
            DateTime extOriginationTimeUTC,
            String extTlfNum,
            DateTime? extSCTS,
            LevelAwbMsgType extMsgType) :
            base(extOriginationTimeUTC, WatchedDeviceType.LevelGC_072, extTlfNum, extSCTS)
        {
            // The value goes through the virtual property, so a subclass override of MsgType also
            // applies during construction.
            this.MsgType = extMsgType;
        }

        /// <summary>
        /// Typ wiadomości AWB
        /// </summary>
        public virtual LevelAwbMsgType MsgType
        {
            // The lock makes a read consistent with concurrent writes from other threads that
            // share syncObj.
            get
            {
                lock (syncObj) { return _msgType; }
            }
            // Any LevelAwbMsgType value is accepted, and nothing is validated here.
            set
            {
                lock (syncObj) { _msgType = value; }
            }
        }
    }
}
