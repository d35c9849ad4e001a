/*
 * Abstract base for device events that carry an archived state object. It keeps that state's
 * DeviceID and StateTime equal to the event's DeviceID and EventTime. The State setter copies both
 * values onto a newly assigned state. The DeviceID and EventTime overrides push later changes onto
 * the held state. All of this runs under the lock on syncObj.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Базовый класс для событий наблюдаемых устройств, содержащих архивный объект состояния
    /// </summary>
    public abstract class WatchedDeviceEventWithArchiveState : WatchedDeviceEvent
    {
        #region Constructor

        public WatchedDeviceEventWithArchiveState()
            : base()
        {
        }

        public WatchedDeviceEventWithArchiveState(EventType extEventType, Guid extDeviceID, DateTime extEventTime)
            : base(extEventType, extDeviceID, extEventTime)
        {

        }

        #endregion



        #region Private fields

        private WatchedDeviceStateArchive _state;

        #endregion


        #region Properties

        /// <summary>
        /// Состояние наблюдаемого устройства, находящегося в событии
        /// </summary>
        public virtual WatchedDeviceStateArchive State
        {
            get
            {
                lock (syncObj)
                {
                    if (_state != null)
                        return _state.This() as WatchedDeviceStateArchive;
                    return null;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _state = value;
                    if (_state != null)
                    {
                        // The assigned object itself is changed: whatever DeviceID and StateTime
                        // it held are overwritten with this event's values.
                        _state.DeviceID = this.DeviceID;
                        _state.StateTime = this.EventTime;
                    }
                }
            }
        }

        public override Guid DeviceID
        {
            get
            {
                lock (syncObj)
                {
                    return base.DeviceID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    base.DeviceID = value;
                    // Keeps the held state's DeviceID in step. With no state, only the event's own
                    // ID changes.
                    if (_state != null)
                    {
                        _state.DeviceID = value;
                    }
                }
            }
        }

        public override DateTime EventTime
        {
            get
            {
                lock (syncObj)
                {
                    return base.EventTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    base.EventTime = value;
                    // Same as for DeviceID: a held state gets the new EventTime as its StateTime.
                    if (_state != null)
                    {
                        _state.StateTime = value;
                    }
                }
            }
        }
        #endregion

    }
}
