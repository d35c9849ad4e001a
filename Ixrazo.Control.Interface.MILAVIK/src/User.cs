/*
 * Holds a user's settings, password hash, admin flag, and the event, device and permission lists
 * that the filter methods read. Every property reads and writes its backing field under the
 * syncObj lock. String properties never return null. Collection getters create an empty list on
 * first read, so callers can add items without a null check.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public partial class User : MarkDeletedBusinessObjectBase
    {
        /// <summary>
        /// Stays null until first read or set, when the getter or setter replaces it with an empty
        /// string.
        /// </summary>
        private string _name;
        public virtual string Name {
            get
            {
                lock (syncObj)
                {
                    if (this._name == null)
                        this._name = string.Empty;
                    return this._name;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null becomes string.Empty, so assigning null reads back as "" and not null.
                    if (value != null)
                        this._name = value;
                    else
                        this._name = string.Empty;
                }
            }
        }

        private string _passwordHash;
        /// <summary>
        /// Follows the same null-to-empty rule as Name, so an empty value can mean either never set
        /// or set to null.
        /// </summary>
        public virtual string PasswordHash {
            get
            {
                lock (syncObj)
                {
                    if (this._passwordHash == null)
                        this._passwordHash = string.Empty;
                    return this._passwordHash;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        this._passwordHash = value;
                    else
                        this._passwordHash = string.Empty;
                }
            }
        }

        /// <summary>
        /// Like the other bool flags, defaults to false and only adds the lock around the read and
        /// write.
        /// </summary>
        private bool _showDeviceInfoWindowAsDialog;
        public virtual bool ShowDeviceInfoWindowAsDialog {
            get
            {
                lock (syncObj)
                {
                    return this._showDeviceInfoWindowAsDialog;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._showDeviceInfoWindowAsDialog = value;
                }
            }
        }

        /// <summary>
        /// Created lazily by the getter. The setter decides whether to keep the given collection or
        /// copy it.
        /// </summary>
        private ICollection<Guid> _deviceIDs;
        /// <summary>
        /// TypeNameHandling.None stops Json.NET from writing or expecting $type metadata for this
        /// property, even when the serializer settings enable type names.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.None)]
        public virtual ICollection<Guid> DeviceIDs {
            get
            {
                lock (syncObj)
                {
                    if (this._deviceIDs == null)
                        this._deviceIDs = new List<Guid>();
                    // The list itself is returned, not a copy, so items a caller adds go straight
                    // into this user's DeviceIDs.
                    return this._deviceIDs;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // A read-only collection is copied into a new List so later Add calls
                        // work. For example, a Guid[] reports IsReadOnly as true through
                        // ICollection. A writable collection is stored by reference, so the caller
                        // and this user then share one list.
                        if (value.IsReadOnly)
                            this._deviceIDs = new List<Guid>(value);
                        else
                            this._deviceIDs = value;
                    }
                    else
                        this._deviceIDs = new List<Guid>();
                }
            }
        }

        /// <summary>
        /// Checked first by EventEnabledByFilter. When true, EnabledEvents is ignored.
        /// </summary>
        private bool _allEventsEnabled;
        public virtual bool AllEventsEnabled {
            get
            {
                lock (syncObj)
                {
                    return this._allEventsEnabled;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._allEventsEnabled = value;
                }
            }
        }

        /// <summary>
        /// When true, DeviceEnabledByFilter and the device check in EventEnabledByFilter accept any
        /// device and ignore DeviceIDs.
        /// </summary>
        private bool _allDevicesEnabled;
        public virtual bool AllDevicesEnabled {
            get
            {
                lock (syncObj)
                {
                    return this._allDevicesEnabled;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._allDevicesEnabled = value;
                }
            }
        }

        /// <summary>
        /// Event types accepted when AllEventsEnabled is false. Duplicates do no harm, because the
        /// filter only asks whether at least one entry matches.
        /// </summary>
        private ICollection<EventType> _enabledEvents;
        [JsonProperty(TypeNameHandling = TypeNameHandling.None)]
        public virtual ICollection<EventType> EnabledEvents {
            get
            {
                lock (syncObj)
                {
                    if (this._enabledEvents == null)
                        this._enabledEvents = new List<EventType>();
                    return this._enabledEvents;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // Follows the same copy-or-share rule as DeviceIDs: read-only input is
                        // copied, writable input is kept by reference.
                        if (value.IsReadOnly)
                            this._enabledEvents = new List<EventType>(value);
                        else
                            this._enabledEvents = value;
                    }
                    else
                        this._enabledEvents = new List<EventType>();
                }
            }
        }

        /// <summary>
        /// Permission entries for this user, with the same lazy creation and copy-or-share setter
        /// as the other collections.
        /// </summary>
        private ICollection<UserPermision> _permisions;
        [JsonProperty(TypeNameHandling = TypeNameHandling.None)]
        public virtual ICollection<UserPermision> Permisions {
            get
            {
                lock (syncObj)
                {
                    if (this._permisions == null)
                        this._permisions = new List<UserPermision>();
                    return this._permisions;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        if (value.IsReadOnly)
                            this._permisions = new List<UserPermision>(value);
                        else
                            this._permisions = value;
                    }
                    else
                        this._permisions = new List<UserPermision>();
                }
            }
        }

        /// <summary>
        /// Only stored here under the lock. No code in this class reads it.
        /// </summary>
        private bool _isAdmin;
        public virtual bool IsAdmin {
            get
            {
                lock (syncObj)
                {
                    return this._isAdmin;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._isAdmin = value;
                }
            }
        }

        /// <summary>
        /// Follows the same locked-field pattern as the other flags.
        /// </summary>
        private bool _shareRoutes;
        public virtual bool ShareRoutes
        {
            get
            {
                lock (syncObj)
                {
                    return this._shareRoutes;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._shareRoutes = value;
                }
            }
        }
    }
}
