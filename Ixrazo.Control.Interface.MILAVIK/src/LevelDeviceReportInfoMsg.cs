/*
 * Reports where the device's stored records lie: a begin address, an end address and a record
 * count, each an Int64 held under the inherited syncObj lock. The full constructor fixes ServiceID
 * to REPORT_INFO and passes null packet type, message index and confirm type. The three values
 * stay at zero until they are assigned.
 */
using System;
using System.Threading;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// zprava o informacich z pameti
    /// </summary>
    public class LevelDeviceReportInfoMsg : LevelDeviceRxBinaryMsg
    {

        #region ctor

        /// <summary>
        /// provadi empty inicializaci
        /// </summary>
        public LevelDeviceReportInfoMsg() 
            : base()
        {
        }


        /// <summary>
        /// Unlike in the PING and report-data messages, the service is not a parameter here; every
        /// message built with this constructor reports REPORT_INFO.
        /// </summary>
        public LevelDeviceReportInfoMsg(DateTime extOriginationTimeUTC,
                         CommunicationMedium extMedium,
                         IPAddress extIP,
                         Guid extIPProviderID,
                         int extModemID)
            : base(extOriginationTimeUTC,
                   extMedium,
                   extIP,
                   extIPProviderID,
                   null,
                   LevelDeviceService.REPORT_INFO,
                   null,
                   null,
                   extModemID)
        {
        }


        #endregion

        #region Properties

        /// <summary>
        /// pocatecni adresa v pameti
        /// </summary>
        private Int64 _beginAddress;
        /// <summary>
        /// pocatecni adresa v pameti
        /// </summary>
        public virtual Int64 BeginAddress
        {

            // The value is copied while the lock is held. For a 64-bit field this also keeps a
            // concurrent locked write from being seen half done in a 32-bit process.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _beginAddress;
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
                    _beginAddress = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// koncova adresa v pameti
        /// </summary>
        private Int64 _endAddress;
        /// <summary>
        /// koncova adresa v pameti
        /// </summary>
        public virtual Int64 EndAddress
        {

            // EndAddress is set independently of BeginAddress, and no ordering between them is
            // checked, so a consumer comparing the two has to allow for end below begin.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _endAddress;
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
                    _endAddress = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// pocet zaznamu v pameti
        /// </summary>
        private Int64 _recordsCount;
        /// <summary>
        /// pocet zaznamu v pameti
        /// </summary>
        public virtual Int64 RecordsCount
        {

            // RecordsCount is not derived from the two addresses; it holds whatever count was
            // written, so it can disagree with the address span.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _recordsCount;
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
                    _recordsCount = value;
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
