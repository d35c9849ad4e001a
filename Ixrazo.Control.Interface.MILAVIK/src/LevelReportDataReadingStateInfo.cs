/*
 * Keeps the progress of reading level report data for one device: the device, report addresses, a
 * record count, a process state, a missing-data address range and an optional timeout. Every
 * getter and setter takes the same private lock, so a single read or write is not torn across
 * threads. The class does nothing to keep fields consistent with each other: a caller that reads
 * MissingDataBeginAddress and then MissingDataEndAddress can get values from two different
 * updates.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelReportDataReadingStateInfo
    {
        private Guid _deviceId;
        /// <summary>
        /// Nullable and null until assigned, so an unset address can be told apart from address 0.
        /// </summary>
        private long? _lastCompletedReportAddress;
        private long? _reportBeginAddress;
        private int recordsCount;
        private ReportDataProcessState _processState;
        /// <summary>
        /// The missing-range bounds are not nullable and start at 0, so an unset range reads as
        /// 0..0; nothing here checks that begin stays at or below end.
        /// </summary>
        private long _missingDataBeginAddress;
        private long _missingDataEndAddress;
        /// <summary>
        /// Null until assigned; the class itself never reads it, so the caller decides what a
        /// missing timeout means.
        /// </summary>
        private long? _timeoutMs;
        /// <summary>
        /// Shared by every property, but each accessor holds it only for its own field, so an
        /// update that spans several fields needs its own coordination.
        /// </summary>
        private object syncObj = new object();

        public virtual Guid DeviceId
        {
            get
            {
                lock (syncObj)
                {
                    return _deviceId;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _deviceId = value;
                }
            }
        }

        public virtual long? LastCompletedReportAddress
        {
            get
            {
                lock (syncObj)
                {
                    return _lastCompletedReportAddress;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _lastCompletedReportAddress = value;
                }
            }
        }


        public virtual long? ReportBeginAddress
        {
            get
            {
                lock (syncObj)
                {
                    return _reportBeginAddress;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _reportBeginAddress = value;
                }
            }
        }

        public virtual int RecordsCount
        {
            get
            {
                lock (syncObj)
                {
                    return recordsCount;
                }
            }

            set
            {
                lock (syncObj)
                {
                    recordsCount = value;
                }
            }
        }

        public virtual ReportDataProcessState ProcessState
        {
            get
            {
                lock (syncObj)
                {
                    return _processState;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _processState = value;
                }
            }
        }

        public virtual long MissingDataBeginAddress
        {
            get
            {
                lock (syncObj)
                {
                    return _missingDataBeginAddress;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _missingDataBeginAddress = value;
                }
            }
        }

        public virtual long MissingDataEndAddress
        {
            get
            {
                lock (syncObj)
                {
                    return _missingDataEndAddress;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _missingDataEndAddress = value;
                }
            }
        }

        public virtual long? TimeoutMs
        {
            get
            {
                lock (syncObj)
                {
                    return _timeoutMs;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _timeoutMs = value;
                }
            }
        }
    }
}
