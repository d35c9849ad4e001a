/*
 * Tracks the progress of downloading one device's stored report history: the device, the address
 * of the last completed report and of the report now being read, the records gathered so far, the
 * process state, the address range missing from the log, a timeout stopwatch and a one-shot
 * notification flag. Every accessor takes the shared syncObj lock, so single reads and writes are
 * consistent across threads, but a sequence of property calls is not atomic as a whole. Records
 * and TimeoutMeasure are created on first use, so callers never receive null from them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL;

using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Container pro stahovani historie (starych reportu) daneho zarizeni z Ixrazo
    /// </summary>
    public class LevelReportDataProcessContainer : BusinessObjectBase
    {
        #region Properties

        private Guid _deviceId;
        public virtual Guid DeviceId { 
            get { lock (syncObj) { return _deviceId; } } 
            set { lock (syncObj) { _deviceId = value; } } }
        
        /// <summary>
        /// Nullable, so it can hold no address at all; readers must check HasValue before using it.
        /// </summary>
        private System.Nullable<long> _lastCompletedReportAddress;
        /// <summary>
        /// Adresa posledniho dokonceneho reportu. Uklada se pod stejnym DeviceId, ktery posila ID zarizeni. 
        /// Takze jedna adresa je vzdycky k danemu zarizeni.
        /// </summary>
        public virtual System.Nullable<long> LastCompletedReportAddress {
            get { lock (syncObj) { return _lastCompletedReportAddress; } }
            set { lock (syncObj) { _lastCompletedReportAddress = value; } } }
        
        private System.Nullable<long> _reportBeginAddress;
        /// <summary>
        /// Adresa aktualniho zpracovavaneho reportu
        /// </summary>
        public virtual System.Nullable<long> ReportBeginAddress { 
            get { lock (syncObj) { return _reportBeginAddress; } } 
            set { lock (syncObj) { _reportBeginAddress = value; } } }

        private IList<LevelReportRecord> _records;
        public virtual IList<LevelReportRecord> Records {
            // Returns the live list rather than a copy, so items added through it go straight into
            // this container without holding the lock during the add.
            get { lock (syncObj) { if (_records == null) _records = new List<LevelReportRecord>(); return _records; } }
            set { lock (syncObj) { 
                    // Null is replaced with an empty list, and a read-only list is copied into a
                    // new List so that later adds through Records do not fail. Any other list is
                    // kept by reference, so the caller's later changes to it show up here.
                    if (value == null) _records = new List<LevelReportRecord>();
                    else if (value.IsReadOnly) _records = new List<LevelReportRecord>(value);
                    else _records = value; } } }

        private ReportDataProcessState _processState;
        public virtual ReportDataProcessState ProcessState {
            get { lock (syncObj) { return _processState; } }
            set { lock (syncObj) { _processState = value; } } }

        /// <summary>
        /// A plain long with no null state; until it is set it reads as 0, the same as a real
        /// address 0.
        /// </summary>
        private long _missingDataBeginAddress;
        /// <summary>
        /// Adresa, od ktere jsou v nasem logu proluky
        /// </summary>
        public virtual long MissingDataBeginAddress {
            get { lock (syncObj) { return _missingDataBeginAddress; } }
            set { lock (syncObj) { _missingDataBeginAddress = value; } } }

        private long _missingDataEndAddress;
        /// <summary>
        /// Adresa, kam az jsou v nasem logu proluky
        /// </summary>
        public virtual long MissingDataEndAddress {
            get { lock (syncObj) { return _missingDataEndAddress; } }
            set { lock (syncObj) { _missingDataEndAddress = value; } } }

        private Stopwatch _timeoutMeasure;
        /// <summary>
        /// Has no setter: the instance created on first read is kept, so every caller shares the
        /// same stopwatch.
        /// </summary>
        public virtual Stopwatch TimeoutMeasure { get { lock (syncObj) { if (_timeoutMeasure == null) _timeoutMeasure = new Stopwatch(); return _timeoutMeasure; } } }

        /// <summary>
        /// Defaults to false and stays true once set, until a caller resets it.
        /// </summary>
        private bool _recordsCountLimitNotificationAlreadySent;
        public virtual bool RecordsCountLimitNotificationAlreadySent {
            get { lock (syncObj) { return _recordsCountLimitNotificationAlreadySent; } }
            set { lock (syncObj) { _recordsCountLimitNotificationAlreadySent = value; } } }

        #endregion
    }
}
