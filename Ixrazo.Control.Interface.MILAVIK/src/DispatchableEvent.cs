/*
 * Holds a system event together with the ID of the dispatcher it is assigned to, and reads and
 * writes both values under the shared lock.
 */
using System;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class DispatchableEvent : VersionedBusinessObjectBase
    {
        public DispatchableEvent() { }
        /// <summary>
        /// Rejects a null event, but the parameterless constructor leaves Event unset and the
        /// setter accepts null.
        /// </summary>
        public DispatchableEvent(SystemEvent extEvent)
        {
            if (extEvent == null) throw new ArgumentNullException("extEvent");
            Event = extEvent;
        }

        private SystemEvent _event;
        public virtual SystemEvent Event
        {
            get
            {
                lock (syncObj)
                    return _event;
            }
            set
            {
                lock (syncObj)
                    _event = value;
            }
        }

        private Guid _assignedDispatcherID;
        public virtual Guid AssignedDispatcherID
        {
            get
            {
                lock (syncObj)
                    return _assignedDispatcherID;
            }
            set
            {
                lock (syncObj)
                    _assignedDispatcherID = value;
            }
        }        
    }
}
