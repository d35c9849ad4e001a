using System;

namespace Ixrazo.Utils.SysSIL.Portable.Geodesy
{
    /// <summary>
    /// Geodesic problems on a reference ellipsoid, solved by Vincenty's iterative formulae: the
    /// inverse problem (distance and azimuths between two points) and the direct problem (the
    /// point reached from a start point along an azimuth over a distance). Angles are in degrees,
    /// distances in metres; the WGS84 helpers take milliseconds of arc and centimetres.
    /// </summary>
    public static class GeodeticCalculator
    {
        private const double CONVERGENCE = 1e-12;
        private const int MAX_ITERATIONS = 200;

        /// <summary>
        /// Distance in metres between two points given in milliseconds of arc, with heights in
        /// centimetres. The geodesic distance on the WGS84 ellipsoid is combined with the height
        /// difference; equal heights give the geodesic distance alone.
        /// </summary>
        public static double CalculateWGS84DistanceM(int extLatStartMs,
                                                     int extLonStartMs,
                                                     double extHeightStartCm,
                                                     int extLatEndMs,
                                                     int extLonEndMs,
                                                     double extHeightEndCm)
        {
            double startBearing, endBearing;
            double s = Inverse(Ellipsoid.WGS84,
                               Conversion.MsToStDecimal(extLatStartMs), Conversion.MsToStDecimal(extLonStartMs),
                               Conversion.MsToStDecimal(extLatEndMs), Conversion.MsToStDecimal(extLonEndMs),
                               out startBearing, out endBearing);
            double dh = (extHeightEndCm - extHeightStartCm) / 100.0;
            return dh == 0 ? s : Math.Sqrt(s * s + dh * dh);
        }

        /// <summary>
        /// Initial azimuth (degrees clockwise from north, 0 &lt;= azimuth &lt; 360) of the geodesic
        /// from the start point to the end point on WGS84. Returns false, with azimuth 0, when the
        /// points coincide or the iteration does not converge (nearly antipodal points).
        /// </summary>
        public static bool CalculateWGS84AzimuthDegrees(int extLatStartMs,
                                                        int extLonStartMs,
                                                        int extHeightStartCm,
                                                        int extLatEndMs,
                                                        int extLonEndMs,
                                                        int extHeightEndCm,
                                                        out double extAzimuth)
        {
            double startBearing, endBearing;
            double s = Inverse(Ellipsoid.WGS84,
                               Conversion.MsToStDecimal(extLatStartMs), Conversion.MsToStDecimal(extLonStartMs),
                               Conversion.MsToStDecimal(extLatEndMs), Conversion.MsToStDecimal(extLonEndMs),
                               out startBearing, out endBearing);
            if (double.IsNaN(s) || s == 0)
            {
                extAzimuth = 0;
                return false;
            }
            extAzimuth = startBearing;
            return true;
        }

        /// <summary>
        /// The point reached from extStart along the azimuth extStartBearing after extDistanceM
        /// metres on the ellipsoid.
        /// </summary>
        public static GlobalCoordinates CalculateEndingGlobalCoordinates(Ellipsoid extEllipsoid,
                                                                         GlobalCoordinates extStart,
                                                                         Angle extStartBearing,
                                                                         double extDistanceM)
        {
            Angle endBearing;
            return CalculateEndingGlobalCoordinates(extEllipsoid, extStart, extStartBearing, extDistanceM, out endBearing);
        }

        /// <summary>
        /// The point reached from extStart along the azimuth extStartBearing after extDistanceM
        /// metres on the ellipsoid; extEndBearing is the azimuth of the geodesic at that point
        /// (0..360 degrees).
        /// </summary>
        public static GlobalCoordinates CalculateEndingGlobalCoordinates(Ellipsoid extEllipsoid,
                                                                         GlobalCoordinates extStart,
                                                                         Angle extStartBearing,
                                                                         double extDistanceM,
                                                                         out Angle extEndBearing)
        {
            double a = extEllipsoid.SemiMajorAxis;
            double b = extEllipsoid.SemiMinorAxis;
            double f = extEllipsoid.Flattening;

            double phi1 = extStart.Latitude.Radians;
            double alpha1 = extStartBearing.Radians;
            double sinAlpha1 = Math.Sin(alpha1);
            double cosAlpha1 = Math.Cos(alpha1);

            // Reduced latitude of the start point.
            double tanU1 = (1 - f) * Math.Tan(phi1);
            double cosU1 = 1 / Math.Sqrt(1 + tanU1 * tanU1);
            double sinU1 = tanU1 * cosU1;

            // Angular distance on the auxiliary sphere from the equator to the start point.
            double sigma1 = Math.Atan2(tanU1, cosAlpha1);
            // Azimuth of the geodesic at the equator.
            double sinAlpha = cosU1 * sinAlpha1;
            double cosSqAlpha = 1 - sinAlpha * sinAlpha;
            double uSq = cosSqAlpha * (a * a - b * b) / (b * b);
            double A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            double B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));

            double sigma = extDistanceM / (b * A);
            double sinSigma = 0, cosSigma = 0, cos2SigmaM = 0;
            for (int i = 0; i < MAX_ITERATIONS; i++)
            {
                cos2SigmaM = Math.Cos(2 * sigma1 + sigma);
                sinSigma = Math.Sin(sigma);
                cosSigma = Math.Cos(sigma);
                double deltaSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)
                                    - B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
                double sigmaNext = extDistanceM / (b * A) + deltaSigma;
                bool converged = Math.Abs(sigmaNext - sigma) < CONVERGENCE;
                sigma = sigmaNext;
                if (converged)
                {
                    break;
                }
            }
            cos2SigmaM = Math.Cos(2 * sigma1 + sigma);
            sinSigma = Math.Sin(sigma);
            cosSigma = Math.Cos(sigma);

            double tmp = sinU1 * sinSigma - cosU1 * cosSigma * cosAlpha1;
            double phi2 = Math.Atan2(sinU1 * cosSigma + cosU1 * sinSigma * cosAlpha1,
                                     (1 - f) * Math.Sqrt(sinAlpha * sinAlpha + tmp * tmp));
            double lambda = Math.Atan2(sinSigma * sinAlpha1, cosU1 * cosSigma - sinU1 * sinSigma * cosAlpha1);
            double C = f / 16 * cosSqAlpha * (4 + f * (4 - 3 * cosSqAlpha));
            double L = lambda - (1 - C) * f * sinAlpha
                       * (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
            double alpha2 = Math.Atan2(sinAlpha, -tmp);

            extEndBearing = new Angle(NormalizeDegrees(RadToDeg(alpha2)));
            return new GlobalCoordinates(RadToDeg(phi2), extStart.Longitude.Degrees + RadToDeg(L));
        }

        /// <summary>
        /// Vincenty's inverse problem. Returns the geodesic distance in metres (NaN when the
        /// iteration does not converge) and the azimuths at both ends in degrees (0..360).
        /// </summary>
        private static double Inverse(Ellipsoid extEllipsoid,
                                      double extLat1Deg, double extLon1Deg,
                                      double extLat2Deg, double extLon2Deg,
                                      out double extStartBearingDeg, out double extEndBearingDeg)
        {
            double a = extEllipsoid.SemiMajorAxis;
            double b = extEllipsoid.SemiMinorAxis;
            double f = extEllipsoid.Flattening;

            double L = DegToRad(extLon2Deg - extLon1Deg);
            double U1 = Math.Atan((1 - f) * Math.Tan(DegToRad(extLat1Deg)));
            double U2 = Math.Atan((1 - f) * Math.Tan(DegToRad(extLat2Deg)));
            double sinU1 = Math.Sin(U1), cosU1 = Math.Cos(U1);
            double sinU2 = Math.Sin(U2), cosU2 = Math.Cos(U2);

            double lambda = L;
            double sinLambda = 0, cosLambda = 0;
            double sinSigma = 0, cosSigma = 0, sigma = 0, cosSqAlpha = 0, cos2SigmaM = 0;
            bool converged = false;
            for (int i = 0; i < MAX_ITERATIONS; i++)
            {
                sinLambda = Math.Sin(lambda);
                cosLambda = Math.Cos(lambda);
                double t1 = cosU2 * sinLambda;
                double t2 = cosU1 * sinU2 - sinU1 * cosU2 * cosLambda;
                sinSigma = Math.Sqrt(t1 * t1 + t2 * t2);
                if (sinSigma == 0)
                {
                    // The points coincide.
                    extStartBearingDeg = 0;
                    extEndBearingDeg = 0;
                    return 0;
                }
                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                sigma = Math.Atan2(sinSigma, cosSigma);
                double sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                cosSqAlpha = 1 - sinAlpha * sinAlpha;
                // On the equator cos^2(alpha) is 0 and the term is taken as 0.
                cos2SigmaM = cosSqAlpha != 0 ? cosSigma - 2 * sinU1 * sinU2 / cosSqAlpha : 0;
                double C = f / 16 * cosSqAlpha * (4 + f * (4 - 3 * cosSqAlpha));
                double lambdaPrev = lambda;
                lambda = L + (1 - C) * f * sinAlpha
                         * (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
                if (Math.Abs(lambda - lambdaPrev) < CONVERGENCE)
                {
                    converged = true;
                    break;
                }
            }
            if (!converged)
            {
                extStartBearingDeg = 0;
                extEndBearingDeg = 0;
                return double.NaN;
            }

            double uSq = cosSqAlpha * (a * a - b * b) / (b * b);
            double A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            double B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            double deltaSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)
                                - B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
            double s = b * A * (sigma - deltaSigma);

            double alpha1 = Math.Atan2(cosU2 * sinLambda, cosU1 * sinU2 - sinU1 * cosU2 * cosLambda);
            double alpha2 = Math.Atan2(cosU1 * sinLambda, -sinU1 * cosU2 + cosU1 * sinU2 * cosLambda);
            extStartBearingDeg = NormalizeDegrees(RadToDeg(alpha1));
            extEndBearingDeg = NormalizeDegrees(RadToDeg(alpha2));
            return s;
        }

        private static double DegToRad(double extDeg)
        {
            return extDeg * Math.PI / 180;
        }

        private static double RadToDeg(double extRad)
        {
            return extRad * 180 / Math.PI;
        }

        private static double NormalizeDegrees(double extDeg)
        {
            double d = extDeg % 360;
            return d < 0 ? d + 360 : d;
        }
    }
}
