namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// A general polygon shown on the map (e.g. the band around the guarded route of a vehicle),
    /// given by its corner points in order.
    /// </summary>
    public class MapGeneralPolygon : NotifyPropertyChangedBase
    {
        #region Fields

        private GeneralPolygonPoint[] _polygonPoints;

        #endregion

        #region Constructors

        public MapGeneralPolygon(IUIDispatcher extUIDispatcher, Guid extID)
            : base(extUIDispatcher)
        {
            ID = extID;
            _polygonPoints = new GeneralPolygonPoint[0];
        }

        #endregion

        #region Properties

        public Guid ID { get; private set; }

        /// <summary>
        /// The corner points; never null (null is stored as no points).
        /// </summary>
        public virtual GeneralPolygonPoint[] PolygonPoints
        {
            get { return _polygonPoints; }
            set
            {
                if (value != _polygonPoints)
                {
                    _polygonPoints = value ?? new GeneralPolygonPoint[0];
                    CallPropertyChanged("PolygonPoints");
                }
            }
        }

        #endregion
    }
}
