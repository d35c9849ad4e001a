namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// A region of the map given by its north-west and its south-east corner, e.g. the region the
    /// map is to show.
    /// </summary>
    public class MapLocationRectangle : NotifyPropertyChangedBase
    {
        #region Constructors

        public MapLocationRectangle(IUIDispatcher extUIDispatcher, MapLocation extNorthWest, MapLocation extSouthEast)
            : base(extUIDispatcher)
        {
            if (extNorthWest == null)
                throw new ArgumentNullException("extNorthWest");
            if (extSouthEast == null)
                throw new ArgumentNullException("extSouthEast");

            NorthWest = extNorthWest;
            SouthEast = extSouthEast;
        }

        #endregion

        #region Properties

        public MapLocation NorthWest { get; private set; }

        public MapLocation SouthEast { get; private set; }

        #endregion
    }
}
