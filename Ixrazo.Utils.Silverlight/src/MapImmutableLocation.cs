namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// A point on the map that does not change once made: latitude and longitude in milliseconds
    /// of arc, height in metres (e.g. the centre of a map circle). A new point is made to move.
    /// </summary>
    public class MapImmutableLocation
    {
        #region Constructors

        public MapImmutableLocation(int extLatitudeMS, int extLongitudeMS, short extHeightM)
        {
            LatitudeMS = extLatitudeMS;
            LongitudeMS = extLongitudeMS;
            HeightM = extHeightM;
        }

        #endregion

        #region Properties

        public int LatitudeMS { get; private set; }

        public int LongitudeMS { get; private set; }

        public short HeightM { get; private set; }

        #endregion
    }
}
