/*
 * Holds a USER_DATA report as the raw bytes received plus a decoded message object, both supplied
 * by the caller. TypeBinary is set to 0 directly instead of taking a value from
 * LevelReportRecordType as the other record kinds do.
 */
using System.Linq;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Represents Level report with USER_DATA message from device.
    /// </summary>
    public class LevelReport_USER_DATA_Record 
        : LevelReportRecord
    {
        public LevelReport_USER_DATA_Record()
        {
            //binary report type
            TypeBinary = 0;
        }

        /// <summary>
        /// The getter returns the stored array itself, so changing its elements changes the
        /// record's data; the lock only guards swapping the reference.
        /// </summary>
        protected byte[] _userData;
        /// <summary>
        /// User data.
        /// </summary>
        public virtual byte[] UserData
        {
            get
            {
                lock (syncObj)
                {
                    return _userData;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _userData = value;
                }
            }
        }

        /// <summary>
        /// Stays null until assigned and is not linked to UserData; setting either one leaves the
        /// other unchanged.
        /// </summary>
        protected LevelDeviceRxBasicAwbMsg _decodedMsg;
        /// <summary>
        /// Decoded message.
        /// </summary>
        public virtual LevelDeviceRxBasicAwbMsg DecodedMsg
        {
            get
            {
                lock (syncObj)
                {
                    return _decodedMsg;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _decodedMsg = value;
                }
            }
        }
    }
}
