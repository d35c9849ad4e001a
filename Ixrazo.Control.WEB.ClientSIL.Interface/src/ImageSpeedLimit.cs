namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// Speed bands for track point markers; compare with &lt; for the lower two bands and &gt;= for
    /// the top band, so 130 itself already falls in the red band.
    /// </summary>
    public abstract class ImageSpeedLimit
    {
        /// <summary>
        /// priority white (&lt;50)
        /// </summary>
        public const short TRACK_POINT_SPEED_LIMIT1 = 50;
        /// <summary>
        /// priority yellow (&lt;90)
        /// </summary>
        public const short TRACK_POINT_SPEED_LIMIT2 = 90;
        /// <summary>
        /// priority red (&gt;=130)
        /// </summary>
        public const short TRACK_POINT_SPEED_LIMIT3 = 130;
    }
}
