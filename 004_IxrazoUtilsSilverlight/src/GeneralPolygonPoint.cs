namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// One corner of a general polygon on the map (e.g. of the band around a guarded route):
    /// latitude and longitude in milliseconds of arc, height in metres.
    /// </summary>
    public class GeneralPolygonPoint : NotifyPropertyChangedBase
    {
        #region Fields

        private int _latitudeMS;
        private int _longitudeMS;
        private int _heightM;

        #endregion

        #region Constructors

        public GeneralPolygonPoint(IUIDispatcher extUIDispatcher, Guid extID, int extLatitudeMS, int extLongitudeMS, int extHeightM)
            : base(extUIDispatcher)
        {
            ID = extID;
            _latitudeMS = extLatitudeMS;
            _longitudeMS = extLongitudeMS;
            _heightM = extHeightM;
        }

        #endregion

        #region Properties

        public Guid ID { get; private set; }

        public virtual int LatitudeMS
        {
            get { return _latitudeMS; }
            set
            {
                if (value != _latitudeMS)
                {
                    _latitudeMS = value;
                    CallPropertyChanged("LatitudeMS");
                }
            }
        }

        public virtual int LongitudeMS
        {
            get { return _longitudeMS; }
            set
            {
                if (value != _longitudeMS)
                {
                    _longitudeMS = value;
                    CallPropertyChanged("LongitudeMS");
                }
            }
        }

        public virtual int HeightM
        {
            get { return _heightM; }
            set
            {
                if (value != _heightM)
                {
                    _heightM = value;
                    CallPropertyChanged("HeightM");
                }
            }
        }

        #endregion
    }
}
