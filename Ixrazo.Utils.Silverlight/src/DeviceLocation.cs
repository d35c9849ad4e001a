namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// The position of a device on the map: latitude and longitude in milliseconds of arc, height
    /// in metres. It does not change once made; a device that moves gets a new DeviceLocation.
    /// </summary>
    public class DeviceLocation : MapImmutableLocation
    {
        public DeviceLocation(int extLatitudeMS, int extLongitudeMS, short extHeightM)
            : base(extLatitudeMS, extLongitudeMS, extHeightM)
        {
        }
    }
}
