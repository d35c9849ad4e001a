namespace Ixrazo.Control.Interface.SILBL.Search
{
    /// <summary>
    /// A speed in km/h that falls into each speed band of the track point images, for the map
    /// legends (the bands end at 50, 90 and 130 km/h).
    /// </summary>
    public static class SpeedLevelState
    {
        /// <summary>
        /// Above the second limit, up to the third.
        /// </summary>
        public const short FromLimit2ToLimit3 = 91;

        /// <summary>
        /// Above the third limit.
        /// </summary>
        public const short MoreThanLimit3 = 131;
    }
}
