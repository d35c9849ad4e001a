namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// The position of a device on the map: latitude and longitude in milliseconds of arc, height
    /// in metres. It does not change once made; a device that moves gets a new DeviceLocation.
    /// </summary>
    public class DeviceLocation
    {
        #region Constructors

        public DeviceLocation(int extLatitudeMS, int extLongitudeMS, short extHeightM)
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
