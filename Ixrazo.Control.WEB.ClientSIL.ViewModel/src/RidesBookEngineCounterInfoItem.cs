/*
 * Groups the engine-counter records of one counter input for a view. The constructor fixes the
 * input number and two map commands. The Items collection starts empty on first read and is filled
 * by whoever holds the instance. InUse, Description and SelectedEcRecordItem carry view state with
 * change notifications. A private lock object guards Items, InUse and Description so they can be
 * used from more than one thread, while SelectedEcRecordItem and the commands are not locked.
 */
using System.Collections.ObjectModel;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    public class RidesBookEngineCounterInfoItem : NotifyPropertyChangedBase {
        private byte _intput;
        private ObservableCollection<RidesBookEngineCounterRecordInfoItem> _items;
        private RidesBookEngineCounterRecordInfoItem _selectedEcRecordItem;
        private bool _inUse;
        private string _description;
        /// <summary>
        /// This lock belongs to each instance, and the change notifications for InUse and
        /// Description are raised while it is held.
        /// </summary>
        private object syncObj = new object();

        /// <summary>
        /// Both commands are stored as given, null included. This item never creates or runs them
        /// itself.
        /// </summary>
        public RidesBookEngineCounterInfoItem(IUIDispatcher extUIdispatcher, byte extInput,
            RelayCommand extShowECDataInGoogleMapCommand,RelayCommand extShowECDataInMapCommand)
            : base(extUIdispatcher) {
            Input = extInput;
            this.ShowECDataInGoogleMapCommand = extShowECDataInGoogleMapCommand;
            this.ShowECDataInMapCommand = extShowECDataInMapCommand;
        }

        public byte Input {
            get {
                return _intput;
            }
            private set {
                _intput = value;
            }
        }

        #region Observable Items
        public ObservableCollection<RidesBookEngineCounterRecordInfoItem> Items {
            get {
                lock (syncObj) {
                    //注意_item的加载的时机
                    //若在RidesBookInfoItem构造函数里做加载可能发生什么情况？_item的数据可能是空的，
                    //因为在RidesBookEngineCounterInfoItem对象被构造时，其Items的内容还依赖RidesBook数据的完全Parse操作。
                    if (_items == null) {
                        // The collection is created lazily inside the lock so that two first
                        // readers cannot each make a separate collection. After that, only the
                        // private setter replaces it.
                        _items = new ObservableCollection<RidesBookEngineCounterRecordInfoItem>();
                    }
                    return _items;
                }
            }
            private set {
                lock (syncObj) {
                    _items = value;
                }
            }
        }
        #endregion

        #region SelectedEcRecordItem
        public virtual RidesBookEngineCounterRecordInfoItem SelectedEcRecordItem {
            get {
                return _selectedEcRecordItem;
            }
            set {
                // Records are compared by reference, so selecting the same record again raises
                // nothing.
                if (value != _selectedEcRecordItem) {
                    _selectedEcRecordItem = value;
                    this.CallPropertyChanged("SelectedEcRecordItem");
                }
            }
        }
        #endregion

        #region InUse
        /// <summary>
        /// 如果RideBook中使用该计数器且有记录，则为true
        /// Default: false
        /// </summary>
        public bool InUse {
            get {
                lock (syncObj) {
                    return _inUse;
                }
            }
            set {
                lock(syncObj) {
                    if (value != _inUse) {
                        _inUse = value;
                        this.CallPropertyChanged("InUse");
                    }
                }
                
            }
        }
        #endregion

        #region Description
        public string Description {
            get {
                lock (syncObj) {
                    if (_description == null) {
                        _description = string.Empty;
                    }
                    return _description;
                }
            }
            set {
                lock (syncObj) {
                    // A null value can be stored here, but the getter then replaces it with an
                    // empty string without raising a notification.
                    if (value != _description) {
                        _description = value;
                        this.CallPropertyChanged("Description");
                    }
                }
            }
        }
        #endregion

        #region Command
        public RelayCommand ShowECDataInGoogleMapCommand { get; private set; }
        public RelayCommand ShowECDataInMapCommand { get; private set; }
        #endregion
    }
}
