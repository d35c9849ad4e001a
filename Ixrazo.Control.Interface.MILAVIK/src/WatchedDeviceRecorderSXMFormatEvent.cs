/*
 * An event type that adds no members of its own: both constructors pass event type, device id and
 * event time straight to WatchedDeviceEventWithArchiveState.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class WatchedDeviceRecorderSXMFormatEvent : WatchedDeviceEventWithArchiveState
	{
		#region Constructors - WatchedDeviceRecorderSXMFormatEvent()

		public WatchedDeviceRecorderSXMFormatEvent()
		{}

		public WatchedDeviceRecorderSXMFormatEvent(EventType extEventType, Guid extDeviceID, DateTime extEventTime) : base(extEventType, extDeviceID, extEventTime)
		{}

		#endregion
	}
}
