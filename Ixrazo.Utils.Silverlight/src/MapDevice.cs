namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// A device (vehicle) as the map shows it: its position and heading, its image and the size
    /// of it, its visual id (e.g. the registration number) with the brushes of the label, the
    /// images of its states and its context menu. The images, brushes and the menu are kept as
    /// objects, so this model needs no UI types; the map casts them. Each change is announced
    /// through PropertyChanged (by property name), so the map updates the device's marker.
    /// </summary>
    public class MapDevice : NotifyPropertyChangedBase, IMapDevice
    {
        #region Fields

        private DeviceLocation _position;
        private short _azimuth;
        private object _pushpinImage;
        private int _pushpinImageSizePx;
        private string _visualId;
        private object _visualIdForeground;
        private object _visualIdBackground;
        private object _stateImageSources;
        private object _contextMenu;

        #endregion

        #region Constructors

        public MapDevice(IUIDispatcher extUIDispatcher, Guid extDeviceID)
            : base(extUIDispatcher)
        {
            DeviceID = extDeviceID;
            _position = new DeviceLocation(0, 0, 0);
            _visualId = String.Empty;
        }

        #endregion

        #region Properties

        public Guid DeviceID { get; private set; }

        public virtual DeviceLocation Position
        {
            get { return _position; }
            set
            {
                if (value != _position)
                {
                    _position = value;
                    CallPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// Heading in degrees clockwise from north.
        /// </summary>
        public virtual short Azimuth
        {
            get { return _azimuth; }
            set
            {
                if (value != _azimuth)
                {
                    _azimuth = value;
                    CallPropertyChanged("Azimuth");
                }
            }
        }

        public virtual object PushpinImage
        {
            get { return _pushpinImage; }
            set
            {
                if (value != _pushpinImage)
                {
                    _pushpinImage = value;
                    CallPropertyChanged("PushpinImage");
                }
            }
        }

        public virtual int PushpinImageSizePx
        {
            get { return _pushpinImageSizePx; }
            set
            {
                if (value != _pushpinImageSizePx)
                {
                    _pushpinImageSizePx = value;
                    CallPropertyChanged("PushpinImageSizePx");
                }
            }
        }

        public virtual string VisualId
        {
            get { return _visualId; }
            set
            {
                if (value != _visualId)
                {
                    _visualId = value;
                    CallPropertyChanged("VisualId");
                }
            }
        }

        public virtual object VisualIdForeground
        {
            get { return _visualIdForeground; }
            set
            {
                if (value != _visualIdForeground)
                {
                    _visualIdForeground = value;
                    CallPropertyChanged("VisualIdForeground");
                }
            }
        }

        public virtual object VisualIdBackground
        {
            get { return _visualIdBackground; }
            set
            {
                if (value != _visualIdBackground)
                {
                    _visualIdBackground = value;
                    CallPropertyChanged("VisualIdBackground");
                }
            }
        }

        public virtual object StateImageSources
        {
            get { return _stateImageSources; }
            set
            {
                if (value != _stateImageSources)
                {
                    _stateImageSources = value;
                    CallPropertyChanged("StateImageSources");
                }
            }
        }

        public virtual object ContextMenu
        {
            get { return _contextMenu; }
            set
            {
                if (value != _contextMenu)
                {
                    _contextMenu = value;
                    CallPropertyChanged("ContextMenu");
                }
            }
        }

        #endregion
    }
}
