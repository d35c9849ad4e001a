/*
 * Holds one device's track: the device ID fixed at construction, a collection of track points and
 * a description. The description setter announces changes through CallPropertyChanged only when
 * the value differs.
 */
namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using System.Collections.ObjectModel;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// The track of one device on the map: its points in order (DeviceTrackItems; the map follows
    /// the collection's changes) and a description.
    /// </summary>
    public class MapDeviceTrack : NotifyPropertyChangedBase
    {
        #region Fields

        private string _trackDescription;

        #endregion

        #region Constructors

        public MapDeviceTrack(IUIDispatcher extUIDispatcher, Guid extDeviceID)
            : base(extUIDispatcher)
        {
            DeviceID = extDeviceID;
            // The collection is made once, here. Because its setter is private, points are added
            // and removed in place, and handlers subscribed to the collection stay attached.
            DeviceTrackItems = new ObservableCollection<MapDeviceTrackItem>();
        }

        #endregion

        #region Properties

        public Guid DeviceID { get; private set; }

        public ObservableCollection<MapDeviceTrackItem> DeviceTrackItems { get; private set; }

        public virtual string TrackDescription
        {
            get { return _trackDescription; }
            set
            {
                // The comparison is by string content, so setting an equal description raises
                // nothing.
                if (value != _trackDescription)
                {
                    _trackDescription = value;
                    CallPropertyChanged("TrackDescription");
                }
            }
        }

        #endregion
    }
}
