/*
 * Carries a batch of LevelReportRecord entries read from device memory. The caller chooses the
 * service ID, and the base fills in the header and the device type. The Records property never
 * returns null, because the getter and the setter both normalise what they store under the
 * inherited lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// zprava o datech z pameti
    /// </summary>
    public class LevelDeviceReportDataMsg : LevelDeviceRxBinaryMsg
    {
        #region ctor

        /// <summary>
        /// provadi empty inicializaci
        /// </summary>
        public LevelDeviceReportDataMsg()
            : base()
        {
        }

        public LevelDeviceReportDataMsg(DateTime extOriginationTimeUTC,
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
        }


        #endregion

        #region Properties


        /// <summary>
        /// datové záznamy
        /// </summary>
        private ICollection<LevelReportRecord> _records;
        /// <summary>
        /// datové záznamy
        /// </summary>
        public virtual ICollection<LevelReportRecord> Records
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    // Creates the list on first read when the parameterless constructor left the
                    // field null.
                    if (_records == null)
                        _records = new List<LevelReportRecord>();
                    return _records;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            // Null becomes a new empty list. A collection that reports IsReadOnly, such as a
            // ReadOnlyCollection, is copied into a new List so that later adds work. Any other
            // collection is stored as the same reference, so changes the caller makes to it
            // afterwards show up in this message.
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    if (value != null)
                    {
                        if (value.IsReadOnly == true)
                            _records = new List<LevelReportRecord>(value);
                        else
                            _records = value;
                    }
                    else
                    {
                        _records = new List<LevelReportRecord>();
                    }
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
