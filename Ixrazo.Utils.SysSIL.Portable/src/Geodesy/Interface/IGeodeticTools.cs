using System;
using System.Linq;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Utils.SysSIL.Portable.Geodesy.Interface
{
    /// <summary>
    /// Contract for WGS84 geodetic work. Angles are integer milliseconds of arc and heights are
    /// integer centimetres.
    /// </summary>
    public interface IGeodeticTools
    {
        /// <summary>
        /// Calculates WGS84 geodetic distance.
        /// </summary>
        /// <param name="extLatStartMs">Latitude start, milliseconds.</param>
        /// <param name="extLonStartMs">Longitude start, milliseconds.</param>
        /// <param name="extHeightStartCm">Height start, centimeters.</param>
        /// <param name="extLatEndMs">Latitude end, milliseconds.</param>
        /// <param name="extLonEndMs">Longitude end, milliseconds.</param>
        /// <param name="extHeightEndCm">Height end, centimeters.</param>
        /// <returns>Calculated distance (m).</returns>
        double CalculateWGS84DistanceM(
            int extLatStartMs, int extLonStartMs, int extHeightStartCm,
            int extLatEndMs, int extLonEndMs, int extHeightEndCm);

        /// <summary>
        /// Creates Route Check guard band.
        /// </summary>
        /// <param name="extRouteDBID">Database ID of the route.</param>
        /// <param name="extRoute">Points of the route.</param>
        /// <param name="extGuardBandTotalWidthM">Width of the guard band (total), m.</param>
        /// <returns>Guard band quadrilateral points.</returns>
        Quadrilateral[] CreateRouteCheckGuardBand(
            Guid extRouteDBID,
            Point[] extRoute,
            double extGuardBandTotalWidthM);

        /// <summary>
        /// Calculate geodetic bearing.
        /// </summary>
        /// <param name="extLatStartMs">Latitude start (milliseconds).</param>
        /// <param name="extLonStartMs">Longitude start (milliseconds).</param>
        /// <param name="extHeightStartCm">Height start (centimeters).</param>
        /// <param name="extLatEndMs">Latitude end (milliseconds).</param>
        /// <param name="extLonEndMs">Longitude end (milliseconds).</param>
        /// <param name="extHeightEndCm">Height end in (centimeters).</param>
        /// <param name="extAzimuth">Result in degrees.</param>
        /// <returns>True if done well.</returns>
        bool CalculateWGS84AzimuthDegrees(
            int extLatStartMs, int extLonStartMs, int extHeightStartCm,
            int extLatEndMs, int extLonEndMs, int extHeightEndCm,
            out double extAzimuth);

        /// <summary>
        /// Calculates the point on the plane spanned from certain point in certain angle and distance.
        /// </summary>
        /// <param name="extLatStartMs">Latitude start, milliseconds.</param>
        /// <param name="extLonStartMs">Longitude start, milliseconds.</param>
        /// <param name="extAzimuthDeg">Azimuth angle, degrees.</param>
        /// <param name="extDistanceM">Distance, meters.</param>
        /// <returns>Requested point.</returns>
        Point CalculatePointInDistanceAndAzimuth(
            int extLatStartMs, int extLonStartMs, 
            double extAzimuthDeg, double extDistanceM);
    }
}
