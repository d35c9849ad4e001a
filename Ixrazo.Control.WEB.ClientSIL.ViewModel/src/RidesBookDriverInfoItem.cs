/*
 * Holds one driver's database ID, card number and name for display, copied from a RidesBookDriver,
 * and raises change notifications through the base class when the card number or name changes.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    public class RidesBookDriverInfoItem : NotifyPropertyChangedBase {
        private Guid _driverID;
        private long _driverCardID;
        private string _driverName;

        public RidesBookDriverInfoItem(IUIDispatcher extUIDispatcher)
            : base(extUIDispatcher) {
        }

        /// <summary>
        /// Copies the three driver fields. A null driver throws ArgumentNullException, but only
        /// after the base constructor has already run.
        /// </summary>
        public RidesBookDriverInfoItem(IUIDispatcher extUIDispatcher, 
            RidesBookDriver extDriver)
            : base(extUIDispatcher) {
            if (extDriver != null) {
                DriverDbID = extDriver.ID;
                DriverCardID = extDriver.DriverCardID;
                DriverName = extDriver.DriverName;
            }
            else {
                throw new ArgumentNullException("extDriver");
            }
        }

        public Guid DriverDbID {
            get {
                return _driverID;
            }
            // Only the constructor writes this, so no change notification is raised for it.
            private set {
                if (value != _driverID) {
                    _driverID = value;
                }
            }
        }

        public long DriverCardID {
            get {
                return _driverCardID;
            }
            set {
                if (value != _driverCardID) {
                    _driverCardID = value;
                    this.CallPropertyChanged("DriverCardID");
                }
            }
        }

        public string DriverName {
            get {
                // Turns a name that was never set into an empty string, so the getter never
                // returns null.
                if (_driverName == null) {
                    _driverName = string.Empty;
                }
                return _driverName;
            }

            set {
                if (value != _driverName) {
                    // Null is stored as empty. If the stored name is already empty, assigning null
                    // still passes the inequality check and raises DriverName again.
                    if (value != null ) {
                        _driverName = value;
                    }
                    else {
                        _driverName = string.Empty;
                    }                    
                    this.CallPropertyChanged("DriverName");
                }
            }
        }
    }
}
