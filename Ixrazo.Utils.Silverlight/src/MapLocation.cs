namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// A point on the map given in milliseconds of arc (latitude, longitude) and metres of height,
    /// e.g. the point the map is to be centred on. Each change is announced through PropertyChanged.
    /// </summary>
    public class MapLocation : NotifyPropertyChangedBase
    {
        #region Fields

        private int _latitudeMS;
        private int _longitudeMS;
        private short _heightM;

        #endregion

        #region Constructors

        public MapLocation(IUIDispatcher extUIDispatcher)
            : base(extUIDispatcher)
        {
        }

        #endregion

        #region Properties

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

        public virtual short HeightM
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
