/*
 * Represents a device's status reply to a PING. It carries every GPS field of LevelDeviceGPSMsg
 * plus an odometer reading in metres and the begin address, end address and record count of the
 * device's report memory. The full constructor runs the GPS defaults first and then zeroes these
 * four values. The parameterless one leaves them at the CLR default of zero, so both constructors
 * start them alike. Each property reads or writes under the inherited syncObj lock.
 */
using System;
using System.Threading;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// zprava o stavu zarizeni
    /// (odpoved na zadost o PING)
    /// </summary>
    public class LevelDevicePINGMsg : LevelDeviceGPSMsg 
    {

        #region ctor

        /// <summary>
        /// provadi empty inicializaci
        /// </summary>
        public LevelDevicePINGMsg() 
            : base()

        {
        }


        /// <summary>
        /// The caller chooses the service ID, while packet type, message index and confirm type are
        /// always passed as null. The GPS constructor body runs before this one, so its defaults
        /// are already in place when the four fields below are zeroed.
        /// </summary>
        public LevelDevicePINGMsg(DateTime extOriginationTimeUTC,
                         CommunicationMedium extMedium,
                         IPAddress extIP,
                         Guid extIPProviderID,
                         LevelDeviceService extServiceID,
                         int extModemID)
            : base(extOriginationTimeUTC,
                   extMedium,
                   extIP,
                   extIPProviderID,
                   null,
                   extServiceID,
                   null,
                   null,
                   extModemID)

        {
            // Zero matches the CLR default of Int64, so these assignments state the starting
            // values explicitly; they go through the setters and so take the lock.
            GPSTachoM = 0;
            ReportBeginAddress = 0;
            ReportEndAddress = 0;
            ReportRecordsCount = 0;
        }


        #endregion

        #region Properties

        /// <summary>
        /// stav tachometru v metrech
        /// </summary>
        private Int64 _gpsTachoM;
        /// <summary>
        /// stav tachometru v metrech
        /// </summary>
        public Int64 GPSTachoM
        {

            // GPSTachoM is not virtual, unlike the three report properties below, so a derived
            // type cannot override it.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _gpsTachoM;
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
                    _gpsTachoM = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// pocatecni adresa v pameti mapy
        /// </summary>
        private Int64 _reportBeginAddress;
        /// <summary>
        /// pocatecni adresa v pameti mapy
        /// </summary>
        public virtual Int64 ReportBeginAddress
        {

            // The begin address, end address and record count are stored separately. Nothing
            // checks that begin does not exceed end or that the count fits the span; each holds
            // just what was written.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _reportBeginAddress;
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
                    _reportBeginAddress = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// koncova adresa v pameti mapy
        /// </summary>
        private Int64 _reportEndAddress;
        /// <summary>
        /// koncova adresa v pameti mapy
        /// </summary>
        public virtual Int64 ReportEndAddress
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _reportEndAddress;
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
                    _reportEndAddress = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// pocet zaznamu v pameti mapy
        /// </summary>
        private Int64 _reportRecordsCount;
        /// <summary>
        /// pocet zaznamu v pameti mapy
        /// </summary>
        public virtual Int64 ReportRecordsCount
        {

            // The count is an Int64 like the two addresses, and LevelDeviceReportInfoMsg uses the
            // same type, so values copied between the two messages need no conversion.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _reportRecordsCount;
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
                    _reportRecordsCount = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }




        #endregion Properties

    }

}
