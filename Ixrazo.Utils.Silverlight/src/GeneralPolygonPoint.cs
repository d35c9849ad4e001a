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
        #region Constructors

        public GeneralPolygonPoint(IUIDispatcher extUIDispatcher, Guid extID, int extLatitudeMS, int extLongitudeMS, int extHeightM)
            : base(extUIDispatcher)
        {
            ID = extID;
            LatitudeMS = extLatitudeMS;
            LongitudeMS = extLongitudeMS;
            HeightM = extHeightM;
        }

        #endregion

        #region Properties

        public Guid ID { get; private set; }

        public int LatitudeMS { get; private set; }

        public int LongitudeMS { get; private set; }

        public int HeightM { get; private set; }

        #endregion
    }
}
