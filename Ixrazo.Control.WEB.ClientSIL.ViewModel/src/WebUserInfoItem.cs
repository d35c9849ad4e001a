/*
 * Holds one web user's settings as a bindable item whose property setters raise a change
 * notification only when the value differs. The WebUser constructor copies the user's fields in,
 * filling the device, event and permission collections without duplicates. The enabled-device list
 * and the active and inactive counts feed DevicesCountInfo, a display string that is re-announced
 * whenever any of them changes.
 */
using System.Collections.ObjectModel;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public class WebUserInfoItem : NotifyPropertyChangedBase
	{
		#region private members
		private Guid _userID;
		private string _name;
		private bool _allEventsEnabled;
		private ObservableCollection<Guid> _enabledDevices;
		private ObservableCollection<EventType> _enabledEvents;
		private ObservableCollection<UserPermision> _pemisions;
		private bool _timeValidityLimitation;
		private DateTime _timeValidityLimitationBegin;
		private DateTime _timeValidityLimitationEnd;
		private bool _isBadPayer;
		private DateTime _reportedAppointmentUserNoticeDateGMT;

		/// <summary>
		/// Nullable: null means the count is not known, and DevicesCountInfo shows it as ??.
		/// </summary>
		private int? _activeDevicesCount;
		private int? _inactiveDevicesCount;

        /// <summary>
        /// Attached to EnabledDevices when that collection is first created. Any add or remove then
        /// re-announces DevicesCountInfo, whose first number is the collection's count.
        /// </summary>
        private void _onEnabledDevicesListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.CallPropertyChanged("DevicesCountInfo");
        }
        #endregion

		/// <summary>
		/// Item with no user identity; UserID can only be set inside this class because its setter
		/// is private.
		/// </summary>
		public WebUserInfoItem(IUIDispatcher extUIDispatcher) : base(extUIDispatcher)
		{
			UserID = Guid.Empty;
		}

		/// <summary>
		/// Copies a WebUser into the item. EnabledEvents is filled only when AllEventsEnabled is
		/// false, so it stays empty for a user with all events. Adding devices raises
		/// DevicesCountInfo notifications through the collection handler during construction.
		/// </summary>
		public WebUserInfoItem(IUIDispatcher extUIDispatcher, WebUser extUser)
			: base(extUIDispatcher)
		{
			AllEventsEnabled = extUser.AllEventsEnabled;
			// The Contains check keeps repeated IDs from appearing twice; e.g. device IDs A, B, A
			// give a collection of A, B.
			foreach (Guid devId in extUser.DeviceIDs)
			{
				if (!EnabledDevices.Contains(devId))
				{
					EnabledDevices.Add(devId);
				}
			}

			if (!AllEventsEnabled)
			{
				foreach (EventType et in extUser.EnabledEvents)
				{
					if (!EnabledEvents.Contains(et))
					{
						EnabledEvents.Add(et);
					}
				}
			}

			Name = extUser.Name;
			foreach (UserPermision up in extUser.Permisions)
			{
				if (!Permisions.Contains(up))
				{
					Permisions.Add(up);
				}
			}

			TimeValidityLimitation = extUser.TimeValidityLimitation;
			// Without a time limitation, the window is stored as the widest range,
			// DateTime.MinValue to DateTime.MaxValue, instead of the user's values.
			if (TimeValidityLimitation)
			{
				TimeValidityLimitationBegin = extUser.TimeValidityLimitationBegin;
				TimeValidityLimitationEnd = extUser.TimeValidityLimitationEnd;
			}
			else
			{
				TimeValidityLimitationBegin = DateTime.MinValue;
				TimeValidityLimitationEnd = DateTime.MaxValue;
			}

			UserID = extUser.ID;

			IsBadPayer = extUser.IsBadPayer;
			ReportedAppointmentUserNoticeDateGMT = extUser.ReportedAppointmentUserNoticeDateGMT;
		}

		#region properties
		public virtual Guid UserID
		{
			get
			{
				return _userID;
			}
			private set
			{
				_userID = value;
			}
		}


		public virtual string Name
		{
			get
			{
				// Never returns null: a missing name reads as an empty string, which is stored
				// back in the field.
				if (_name == null)
				{
					_name = string.Empty;
				}
				return _name;
			}
			set
			{
				if (value != _name)
				{
					_name = value;
					CallPropertyChanged("Name");
				}
			}
		}

		public bool AllEventsEnabled
		{
			get
			{
				return _allEventsEnabled;
			}
			set
			{
				if (value != _allEventsEnabled)
				{
					_allEventsEnabled = value;
					CallPropertyChanged("AllEventsEnabled");
				}
			}
		}

		/// <summary>
		/// Created on first access, and the CollectionChanged hook is attached only here. The field
		/// is assigned nowhere else, so the hook stays on the one collection.
		/// </summary>
		public ObservableCollection<Guid> EnabledDevices
		{
			get
			{
				if (_enabledDevices == null)
				{
					_enabledDevices = new ObservableCollection<Guid>();
                    _enabledDevices.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_onEnabledDevicesListChanged);
				}
				return _enabledDevices;
			}
		}

		/// <summary>
		/// Unlike EnabledDevices, changes here raise no property notification on this item; only
		/// the collection's own events report them.
		/// </summary>
		public ObservableCollection<EventType> EnabledEvents
		{
			get
			{
				if (_enabledEvents == null)
				{
					_enabledEvents = new ObservableCollection<EventType>();
				}
				return _enabledEvents;
			}
		}

		public virtual ObservableCollection<UserPermision> Permisions
		{
			get
			{
				if (_pemisions == null)
				{
					_pemisions = new ObservableCollection<UserPermision>();
				}
				return _pemisions;
			}
		}

		public bool TimeValidityLimitation
		{
			get
			{
				return _timeValidityLimitation;
			}
			set
			{
				if (value != _timeValidityLimitation)
				{
					_timeValidityLimitation = value;
					CallPropertyChanged("TimeValidityLimitation");
				}
			}
		}

		public DateTime TimeValidityLimitationBegin
		{
			get
			{
				return _timeValidityLimitationBegin;
			}
			set
			{
				if (value != _timeValidityLimitationBegin)
				{
					_timeValidityLimitationBegin = value;
					CallPropertyChanged("TimeValidityLimitationBegin");
				}
			}
		}

		public DateTime TimeValidityLimitationEnd
		{
			get
			{
				return _timeValidityLimitationEnd;
			}
			set
			{
				if (value != _timeValidityLimitationEnd)
				{
					_timeValidityLimitationEnd = value;
					CallPropertyChanged("TimeValidityLimitationEnd");
				}
			}
		}

		public bool IsBadPayer
		{
			get
			{
				return _isBadPayer;
			}
			set
			{
				if (value != _isBadPayer)
				{
					_isBadPayer = value;
					CallPropertyChanged("IsBadPayer");
				}
			}
		}

		public virtual DateTime ReportedAppointmentUserNoticeDateGMT
		{
			get
			{
				return _reportedAppointmentUserNoticeDateGMT;
			}
			set
			{
				if (value != _reportedAppointmentUserNoticeDateGMT)
				{
					_reportedAppointmentUserNoticeDateGMT = value;
					CallPropertyChanged("ReportedAppointmentUserNoticeDateGMT");
				}
			}
		}

		/// <summary>
		/// Setting either count also re-announces DevicesCountInfo, which is built from both
		/// counts.
		/// </summary>
		public virtual int? ActiveDevicesCount
		{
			get
			{
				return _activeDevicesCount;
			}
			set
			{
				if (value != _activeDevicesCount)
				{
					_activeDevicesCount = value;
					CallPropertyChanged("ActiveDevicesCount");
                    CallPropertyChanged("DevicesCountInfo");
				}
			}
		}

		public virtual int? InactiveDevicesCount
		{
			get
			{
				return _inactiveDevicesCount;
			}
			set
			{
				if (value != _inactiveDevicesCount)
				{
					_inactiveDevicesCount = value;
					CallPropertyChanged("InactiveDevicesCount");
                    CallPropertyChanged("DevicesCountInfo");
				}
			}
		}

        /// <summary>
        /// Formatted as the enabled-device count, then active/inactive counts, with ?? for an
        /// unknown count; e.g. 5 enabled devices, 3 active and an unknown inactive count give "5:
        /// 3/??".
        /// </summary>
        public virtual string DevicesCountInfo
        {
            get 
            {
                return string.Format(
                    "{0}: {1}/{2}",
                    EnabledDevices.Count,
                    (ActiveDevicesCount.HasValue ? ActiveDevicesCount.ToString() : "??"),
                    (InactiveDevicesCount.HasValue ? InactiveDevicesCount.ToString() : "??"));
            }
        }
		#endregion
	}
}
