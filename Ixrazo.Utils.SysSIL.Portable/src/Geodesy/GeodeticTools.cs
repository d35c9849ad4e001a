/*
 * Builds a guard band around a route polyline as a chain of quadrilaterals, and passes distance,
 * azimuth and point-at-distance requests on to GeodeticCalculator on the WGS84 ellipsoid. Route
 * points hold longitude in X and latitude in Y as integers, converted through Conversion. Offsets
 * are measured in metres on the ellipsoid, then mapped back to the plane, where the injected
 * IGeometryRoutines builds lines, parallels, normals, cross points and quadrilaterals.
 * CreateRouteCheckGuardBand runs three phases in order: a start cap on the first usable segment,
 * corners at each interior vertex, and an end cap on the last usable segment. Each phase hands its
 * last band edges and band points to the next phase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrazo.Utils.SysSIL.Portable.Geodesy.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;
using Ixrazo.Utils.SysSIL.Portable.Geometry.Interface;
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Utils.SysSIL.Portable.Geodesy
{
    /// <summary>
    /// Holds only the two injected collaborators and no per-call state, so
    /// CreateRouteCheckGuardBand keeps all its working lines and points in locals.
    /// </summary>
    public class GeodeticTools : IGeodeticTools
    {
        /// <summary>
        /// Planar geometry used for every line, parallel, normal, cross point and quadrilateral the
        /// guard band is built from.
        /// </summary>
        private IGeometryRoutines geometry;
        /// <summary>
        /// Receives the entry and exit traces plus the warnings and errors for segments or
        /// quadrilaterals that could not be built.
        /// </summary>
        private ILogger<GeodeticTools> log;

        /// <summary>
        /// Both collaborators are required; a null for either throws ArgumentNullException naming
        /// that parameter, and the logger is checked first.
        /// </summary>
        public GeodeticTools(ILogger<GeodeticTools> extLogger,IGeometryRoutines extGeometry)
        {
            if (extLogger == null)
            {
                throw new ArgumentNullException("extLogger");
            }
            if (extGeometry == null)
            {
                throw new ArgumentNullException("extGeometry");
            }
            
            this.log = extLogger;
            this.geometry = extGeometry;
        }

        /// <summary>
        /// Passes all six values unchanged to GeodeticCalculator and returns its result, which the
        /// name gives in metres; heights are centimetre integers per the parameter names.
        /// </summary>
        public double CalculateWGS84DistanceM(int extLatStartMs, 
                                              int extLonStartMs, 
                                              int extHeightStartCm, 
                                              int extLatEndMs,
                                              int extLonEndMs, 
                                              int extHeightEndCm)
        {
            return GeodeticCalculator.CalculateWGS84DistanceM(extLatStartMs, extLonStartMs, extHeightStartCm, extLatEndMs, extLonEndMs, extHeightEndCm);
        }

        /// <summary>
        /// Returns one quadrilateral per route segment that yields usable band points, so a route
        /// of n points gives at most n-1 quadrilaterals. extGuardBandTotalWidthM is the full band
        /// width, and each side lies half of it from the route. A null route throws
        /// ArgumentNullException, while fewer than two points or a width below 2 returns an empty
        /// array. Segments that geometry cannot turn into a line are skipped with a warning.
        /// Quadrilaterals that fail are logged and left out rather than thrown.
        /// </summary>
        public Quadrilateral[] CreateRouteCheckGuardBand(Guid extRouteDBID, 
                                                         Point[] extRoute, 
                                                         double extGuardBandTotalWidthM)
        {
            // The entry trace logs only the point count, or "null", so the message can be built
            // before the null check below.
            log.DebugFormat(">>> CreateRouteCheckGuardBand( {0}, {1}, {2}) >>>", extRouteDBID, extRoute == null ? "null" : extRoute.Length.ToString(), extGuardBandTotalWidthM);
            try
            {
                if (extRoute != null)
                {
                    // The width is checked in metres: a 1.5 m band is rejected, while a 2 m band
                    // passes and gives 1 m per side.
                    if (extRoute.Length > 1 && extGuardBandTotalWidthM >= 2)                     
                    {
                        log.DebugFormat("extRoute.Length: {0} or extGuardBandTotalWidth: {1}", extRoute.Length, extGuardBandTotalWidthM);
                        // State carried across phases. angle is overwritten by each phase for its
                        // own segment. The last band points form the shared edge the next
                        // quadrilateral starts from. The last parallels are intersected with the
                        // next segment's parallels to find vertex corners.
                        double angle = 0.0;
                        // After the start loop this index points at the second point of the first
                        // usable segment, which is where the interior loop begins.
                        int pointOfRouteActualStart = 0;
                        Point lastGuardBandPointAbove = null;
                        Point lastGuardBandPointBelow = null;
                        StraightLine lastParallelLineAbove = null;
                        StraightLine lastParallelLineBelow = null;
                        StraightLine actLineStart = null;
                        // Scans forward for the first pair of consecutive points that geometry
                        // turns into a line. The index advances after every pass, including the
                        // successful one. The scan stops once the index reaches the last point.
                        do
                        {
                            //vytvoreni primky z prvnich dvou bodu praveho polyline vstupniho route
                            actLineStart = geometry.CreateStraightLine(extRoute[pointOfRouteActualStart],
                                                                       extRoute[pointOfRouteActualStart + 1]);
                            // A null line means this pair cannot be used; the start state stays
                            // null and the next pair is tried.
                            if (actLineStart != null)
                            {
                                // The segment's planar angle drives both the perpendicular azimuth
                                // below and the azimuth used to convert the half-width into plane
                                // units.
                                angle = geometry.GetAngle(actLineStart);
                                // The geodesic start is the segment's first point, with Y taken as
                                // latitude and X as longitude.
                                GlobalCoordinates actWGS84FirstLineBeginPoint = new GlobalCoordinates(Conversion.MsToStDecimal((int)extRoute[pointOfRouteActualStart].Y),
                                                                                                      Conversion.MsToStDecimal((int)extRoute[pointOfRouteActualStart].X));
                                // sign is -1 for segments running toward smaller X or straight up
                                // along equal X, and +1 otherwise; it multiplies both parallel
                                // offsets.
                                int sign = 1; //znamenko normaly od primky
                                //prepocet uhlu, kterym odchylime primku WGS84 tak, aby sme dostali odchylku uhlu v rov.systemu
                                double adjustedPerpendicularAngle;
                                // Maps the planar angle to an azimuth for the perpendicular offset
                                // from the first point. For example, X increasing with angle 30
                                // gives 270-30 = 240, X increasing with angle 120 gives 450-120 =
                                // 330, and X decreasing with angle 30 gives 90-30 = 60.
                                if (extRoute[pointOfRouteActualStart].X == extRoute[pointOfRouteActualStart + 1].X)
                                {
                                    //X sa rovnaju => primka je rovnobezna s osou y
                                    if (extRoute[pointOfRouteActualStart].Y < extRoute[pointOfRouteActualStart + 1].Y)
                                    {
                                        //primka je kolma k ose x, jde smerem nahoru
                                        sign = -1; //smerom dolu odklanime
                                        // A vertical segment going up takes azimuth 180, and one
                                        // going down takes 0.
                                        adjustedPerpendicularAngle = 180;
                                    }
                                    else
                                    {
                                        //primka je kolma k ose x, jde smerem dolu
                                        adjustedPerpendicularAngle = 0;
                                    }
                                }
                                else if (extRoute[pointOfRouteActualStart].X > extRoute[pointOfRouteActualStart + 1].X)
                                {
                                    sign = -1; //smerom dolu odklanime
                                    if (angle >= 0 && angle <= 90)
                                        adjustedPerpendicularAngle = 90 - angle;
                                    else
                                        adjustedPerpendicularAngle = 270 - angle;
                                }
                                else
                                {
                                    if (angle >= 0 && angle <= 90)
                                        adjustedPerpendicularAngle = 270 - angle;
                                    else
                                        adjustedPerpendicularAngle = 450 - angle;
                                }
                                Angle perpAngle;
                                //vypocet konce odsazene normaly na primce v WGS84 - azimuth odklonu od normaly 
                                GlobalCoordinates endOwnerWGS84NormalLineA = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                                                  actWGS84FirstLineBeginPoint,
                                                                                                                                  adjustedPerpendicularAngle,
                                                                                                                                  extGuardBandTotalWidthM / 2,
                                                                                                                                  //na poradi souradnic zavisi smer normaly
                                                                out perpAngle); //vystup pouzit nemusime
                                // The geodesic end point, half the width away, is turned back into
                                // a plane Point with longitude in X and latitude in Y, so it can
                                // place the cap normal.
                                Point stEndOwnerWGS84NormalLineA = new Point(Conversion.StToMs(endOwnerWGS84NormalLineA.Longitude.Degrees),
                                                                             Conversion.StToMs(endOwnerWGS84NormalLineA.Latitude.Degrees)); 

                                // ownerNormalLine is the start cap: the normal that geometry
                                // derives from the first segment and the offset point. Both start
                                // band points are taken on it.
                                StraightLine ownerNormalLine = geometry.CreateNormal(actLineStart, 
                                                                                     stEndOwnerWGS84NormalLineA);
                                //vypocet bodu pro tvorbu rovnoblezek
                                GlobalCoordinates wgsPointOnAbove = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                                        actWGS84FirstLineBeginPoint,
                                                                                                                        angle,
                                                                                                                        extGuardBandTotalWidthM / 2, 
                                                                                                                        out perpAngle);
                                // A second geodesic step of half the width, this time along the
                                // segment's own angle, gives a point whose planar distance from
                                // the route point is the half-width in plane units.
                                Point stPointAbove = new Point(Conversion.StToMs(wgsPointOnAbove.Longitude.Degrees),
                                                                                                         Conversion.StToMs(wgsPointOnAbove.Latitude.Degrees));
                                // Euclidean distance in plane units. For example, if the step
                                // moves 3 units in X and 4 in Y, distance is 5 and the edges are
                                // offset 5 units each way.
                                double distance = Math.Sqrt(Math.Pow(extRoute[pointOfRouteActualStart].X - stPointAbove.X, 2) +
                                                            Math.Pow(extRoute[pointOfRouteActualStart].Y - stPointAbove.Y, 2));

                                // Opposite offsets give the two band edges. These become the
                                // previous edges that the interior loop intersects with the next
                                // segment's edges.
                                lastParallelLineAbove = geometry.CreateParallel(actLineStart, sign * distance);
                                lastParallelLineBelow = geometry.CreateParallel(actLineStart, sign * -distance);

                                // The start band points are where the cap normal crosses each
                                // edge. If either is null, the interior loop logs errors instead
                                // of adding quadrilaterals until a vertex supplies both points.
                                lastGuardBandPointAbove = geometry.GetCrossPoint(ownerNormalLine, lastParallelLineAbove);
                                lastGuardBandPointBelow = geometry.GetCrossPoint(ownerNormalLine, lastParallelLineBelow);
                            }
                            else
                            {
                                log.WarnFormat("Can't create StraightLine from points {0} and {1} - [{2}, {3}], [{4}, {5}] on beggining of route. Next points will be tried",
                                               pointOfRouteActualStart, pointOfRouteActualStart + 1, extRoute[pointOfRouteActualStart].X, extRoute[pointOfRouteActualStart].Y, extRoute[pointOfRouteActualStart + 1].X, extRoute[pointOfRouteActualStart + 1].Y);
                            }
                            // Runs on success too, so the interior loop starts at the shared point
                            // of the first two segments.
                            pointOfRouteActualStart++;  
                        }
                        while (actLineStart == null && pointOfRouteActualStart < extRoute.Length - 1);
                        // This is only the list's initial capacity; the list grows past it. For
                        // example, 10 points reserve 6 slots for up to 9 entries.
                        int routeListCount = (extRoute.Length / 2) + 1;
                        List<Quadrilateral> routeQuadrilaterals = new List<Quadrilateral>(routeListCount);
                        double? prevLineAzimuth = null;
                        // Holds the previous segment's sign. It starts at 0, which never equals
                        // ±1, so the first vertex that fails the distance check always takes the
                        // opposite-direction branch.
                        double adjustedPerpendicularAngleDirection = 0.0;
                        // Walks the interior vertices. Each pass takes segment i to i+1, and the
                        // corner at vertex i joins the previous segment's edges with this
                        // segment's edges. pointOfRouteActualStart is advanced together with the
                        // loop variable at the end of each pass, so both name the same point, and
                        // the body indexes through pointOfRouteActualStart.
                        for (int pointOfRouteActualIteration = pointOfRouteActualStart; pointOfRouteActualIteration < extRoute.Length - 1; pointOfRouteActualIteration++)
                        {
                            //vytvoreni primky z bodu praveho polyline vstupniho route
                            StraightLine actLine = geometry.CreateStraightLine(extRoute[pointOfRouteActualStart], 
                                                                               extRoute[pointOfRouteActualStart + 1]);
                            if (actLine != null)
                            {
                                if (prevLineAzimuth.HasValue) prevLineAzimuth = angle;
                                angle = geometry.GetAngle(actLine);
                                if(!prevLineAzimuth.HasValue) prevLineAzimuth = angle;
                                // The geodesic start is vertex i, so the half-width is converted
                                // at the vertex the corner belongs to.
                                GlobalCoordinates actWGS84FirstLineBeginPoint = new GlobalCoordinates(Conversion.MsToStDecimal((int)extRoute[pointOfRouteActualStart].Y),
                                                                                                      Conversion.MsToStDecimal((int)extRoute[pointOfRouteActualStart].X));
                                int sign = 1; //znamenko normaly od primky
                                //prepocet uhlu, kterym odchylime primku WGS84 tak, aby sme dostali odchylku uhlu v rov.systemu
                                double adjustedPerpendicularAngle;
                                // Same sign rule as the start phase, but the perpendicular azimuth
                                // is left unset here; only the opposite-direction fallback
                                // computes it.
                                if (extRoute[pointOfRouteActualStart].X == extRoute[pointOfRouteActualStart + 1].X)
                                {
                                    //X sa rovnaju
                                    if (extRoute[pointOfRouteActualStart].Y < extRoute[pointOfRouteActualStart + 1].Y)
                                    {
                                        //primka je kolma k ose x, jde smerem nahoru
                                        sign = -1; //smerom dolu odklanime
                                    }
                                }
                                else if (extRoute[pointOfRouteActualStart].X > extRoute[pointOfRouteActualStart + 1].X)
                                {
                                    sign = -1; //smerom dolu odklanime
                                }
                                Angle perpAngle;
                                //vypocet bodu pro tvorbu rovnoblezek
                                GlobalCoordinates wgsPointOnAbove = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                                        actWGS84FirstLineBeginPoint,
                                                                                                                        angle,
                                                                                                                        extGuardBandTotalWidthM / 2,
                                                                out perpAngle);
                                Point stPointAbove = new Point(Conversion.StToMs(wgsPointOnAbove.Longitude.Degrees),
                                                               Conversion.StToMs(wgsPointOnAbove.Latitude.Degrees));
                                // The half-width in plane units is recomputed at this vertex
                                // rather than reused from the start phase.
                                double distance = Math.Sqrt(Math.Pow(extRoute[pointOfRouteActualStart].X - stPointAbove.X, 2) + 
                                                            Math.Pow(extRoute[pointOfRouteActualStart].Y - stPointAbove.Y, 2));

                                // Edges of the current segment. They replace the previous edges at
                                // the end of the pass when both exist.
                                StraightLine actLineParallelAbove = geometry.CreateParallel(actLine, sign * distance);
                                StraightLine actLineParallelBelow = geometry.CreateParallel(actLine, sign * -distance);

                                // Mitre corners: where the previous and current edges on the same
                                // side cross. If either is null, the pass goes to the branch that
                                // builds the corner from a normal instead.
                                Point actGuardBandPointAbove = geometry.GetCrossPoint(lastParallelLineAbove, actLineParallelAbove);
                                Point actGuardBandPointBelow = geometry.GetCrossPoint(lastParallelLineBelow, actLineParallelBelow);

                                // Without band points from the previous vertex no quadrilateral
                                // can be closed. The pass then only logs, but still updates edges,
                                // points and sign below.
                                if (lastGuardBandPointAbove != null && lastGuardBandPointBelow != null)
                                {
                                    if (actGuardBandPointAbove != null && actGuardBandPointBelow != null)
                                    {
                                        // Geodesic distance in metres from vertex i to each mitre
                                        // corner, with the same constant 50000 passed as both
                                        // heights.
                                        double distanceAbove = GeodeticCalculator.CalculateWGS84DistanceM((int)extRoute[pointOfRouteActualStart].Y,
                                                                                                     (int)extRoute[pointOfRouteActualStart].X,
                                                                                                     50000,
                                                                                                     (int)actGuardBandPointAbove.Y,
                                                                                                     (int)actGuardBandPointAbove.X,
                                                                                                     50000);
                                        double distanceBelow = GeodeticCalculator.CalculateWGS84DistanceM((int)extRoute[pointOfRouteActualStart].Y,
                                                                                                         (int)extRoute[pointOfRouteActualStart].X,
                                                                                                         50000,
                                                                                                         (int)actGuardBandPointBelow.Y,
                                                                                                         (int)actGuardBandPointBelow.X,
                                                                                                         50000);
                                        // Rejects a corner more than twice the total width from
                                        // the vertex. For example, with a 20 m band, any corner
                                        // beyond 40 m is replaced by a normal-based point.
                                        if (distanceAbove > extGuardBandTotalWidthM * 2 || distanceBelow > extGuardBandTotalWidthM * 2)
                                        {
                                            //testovat max odchylku roku usek od dvojnasobku projektovaneho rozsahu pasma (ochrana pred velmi tupymi roky trasy)
                                            //pokud vetsi pouzit vypocet normaly na primce od bodu koncu predchoziho useku primky
                                            log.InfoFormat("Above cross point distance: {0} [m] or below cross point distance: {1} [m] is outside distance limit => normal cross points will be used",
                                                           distanceAbove, distanceBelow);
                                            // A sign that differs from the previous segment's
                                            // selects the branch that recomputes a perpendicular
                                            // azimuth. An unchanged sign takes the normal at the
                                            // vertex instead.
                                            if (sign != adjustedPerpendicularAngleDirection)
                                            {
                                                //prochazime ostrou zatacku, nove je az 270
                                                log.Info("actual line in oposit direction than prev line");
                                                // Same azimuth mapping as the start phase, applied
                                                // to the current segment. For example, X decreasing
                                                // with angle 150 gives 270-150 = 120.
                                                if (extRoute[pointOfRouteActualStart].X == extRoute[pointOfRouteActualStart + 1].X)
                                                {
                                                    //X sa rovnaju => primka je rovnobezna s osou y
                                                    if (extRoute[pointOfRouteActualStart].Y < extRoute[pointOfRouteActualStart + 1].Y)
                                                    {
                                                        //primka je kolma k ose x, jde smerem nahoru
                                                        adjustedPerpendicularAngle = 180;
                                                    }
                                                    else
                                                    {
                                                        //primka je kolma k ose x, jde smerem dolu
                                                        adjustedPerpendicularAngle = 0;
                                                    }
                                                }
                                                else if (extRoute[pointOfRouteActualStart].X > extRoute[pointOfRouteActualStart + 1].X)
                                                {
                                                    if (angle >= 0 && angle <= 90)
                                                        adjustedPerpendicularAngle = 90 - angle;
                                                    else
                                                        adjustedPerpendicularAngle = 270 - angle;
                                                }
                                                else
                                                {
                                                    if (angle >= 0 && angle <= 90)
                                                        adjustedPerpendicularAngle = 270 - angle;
                                                    else
                                                        adjustedPerpendicularAngle = 450 - angle;
                                                }
                                                // Geodesic point half the width from vertex i along
                                                // the perpendicular azimuth, used to place the
                                                // normal on the current segment.
                                                GlobalCoordinates endOwnerWGS84NormalLineA = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                                                  actWGS84FirstLineBeginPoint,
                                                                                                                                  adjustedPerpendicularAngle,
                                                                                                                                  extGuardBandTotalWidthM / 2,
                                                                //na poradi souradnic zavisi smer normaly
                                                            out perpAngle); //vystup pouzit nemusime

                                                Point stEndOwnerWGS84NormalLineA = new Point(Conversion.StToMs(endOwnerWGS84NormalLineA.Longitude.Degrees),
                                                                                                Conversion.StToMs(endOwnerWGS84NormalLineA.Latitude.Degrees));
                                                // The normal derived from the current segment and
                                                // the offset point is crossed with the previous
                                                // segment's edges, so the new corner lies on the
                                                // edges the last quadrilateral already uses.
                                                StraightLine oppisitNormalLine = geometry.CreateNormal(actLine, stEndOwnerWGS84NormalLineA);
                                                actGuardBandPointAbove = geometry.GetCrossPoint(oppisitNormalLine, lastParallelLineAbove);
                                                actGuardBandPointBelow = geometry.GetCrossPoint(oppisitNormalLine, lastParallelLineBelow);
                                                if (actGuardBandPointAbove != null && actGuardBandPointBelow != null)
                                                {
                                                    // Corners go previous above, current above, current
                                                    // below, previous below, around the quadrilateral;
                                                    // every quadrilateral in this method uses this
                                                    // order.
                                                    Quadrilateral quadra = geometry.CreateQuadrilateral(lastGuardBandPointAbove,
                                                                                                        actGuardBandPointAbove,
                                                                                                        actGuardBandPointBelow,
                                                                                                        lastGuardBandPointBelow);
                                                    // A null quadrilateral is logged and skipped. The
                                                    // current points still become the last points below,
                                                    // so the next quadrilateral starts from them and
                                                    // leaves this stretch uncovered.
                                                    if (quadra != null)
                                                    {
                                                        routeQuadrilaterals.Add(quadra);
                                                    }
                                                    else
                                                    {
                                                        log.ErrorFormat("Can't create last Quadrilateral of points: [{0},{1}], [{2},{3}], [{4},{5}], [{6},{7}]",
                                                                        lastGuardBandPointAbove != null ? lastGuardBandPointAbove.X.ToString() : "null",
                                                                        lastGuardBandPointAbove != null ? lastGuardBandPointAbove.Y.ToString() : "null",
                                                                        actGuardBandPointAbove != null ? actGuardBandPointAbove.X.ToString() : "null",
                                                                        actGuardBandPointAbove != null ? actGuardBandPointAbove.Y.ToString() : "null",
                                                                        actGuardBandPointBelow != null ? actGuardBandPointBelow.X.ToString() : "null",
                                                                        actGuardBandPointBelow != null ? actGuardBandPointBelow.Y.ToString() : "null",
                                                                        lastGuardBandPointBelow != null ? lastGuardBandPointBelow.X.ToString() : "null",
                                                                        lastGuardBandPointBelow != null ? lastGuardBandPointBelow.Y.ToString() : "null");
                                                    }
                                                }
                                                else
                                                {
                                                    // No quadrilateral is added. The carried points stay
                                                    // as they were, because the update below requires
                                                    // both current points.
                                                    log.Error("lastGuardBandPointAbove or lastGuardBandPointBelow is null => next points will be tried");
                                                }
                                            }
                                            else
                                            {
                                                log.Info("actual line in same direction as prev line");
                                                // When the sign is unchanged, the normal is derived
                                                // from the current segment and vertex i itself. It
                                                // is crossed with the current segment's edges in
                                                // place of the far mitre points.
                                                StraightLine ownerAvoiderNormalLine = geometry.CreateNormal(actLine, 
                                                                                                            extRoute[pointOfRouteActualStart]);                                        
                                                actGuardBandPointAbove = geometry.GetCrossPoint(actLineParallelAbove, ownerAvoiderNormalLine);
                                                actGuardBandPointBelow = geometry.GetCrossPoint(actLineParallelBelow, ownerAvoiderNormalLine);
                                                if (actGuardBandPointAbove != null && actGuardBandPointBelow != null)
                                                {
                                                    Quadrilateral quadra = geometry.CreateQuadrilateral(lastGuardBandPointAbove,
                                                                                                        actGuardBandPointAbove,
                                                                                                        actGuardBandPointBelow,
                                                                                                        lastGuardBandPointBelow);
                                                    if (quadra != null)
                                                    {
                                                        routeQuadrilaterals.Add(quadra);
                                                    }
                                                    else
                                                    {
                                                        log.ErrorFormat("Can't create last Quadrilateral of points: [{0},{1}], [{2},{3}], [{4},{5}], [{6},{7}]",
                                                                        lastGuardBandPointAbove != null ? lastGuardBandPointAbove.X.ToString() : "null",
                                                                        lastGuardBandPointAbove != null ? lastGuardBandPointAbove.Y.ToString() : "null",
                                                                        actGuardBandPointAbove != null ? actGuardBandPointAbove.X.ToString() : "null",
                                                                        actGuardBandPointAbove != null ? actGuardBandPointAbove.Y.ToString() : "null",
                                                                        actGuardBandPointBelow != null ? actGuardBandPointBelow.X.ToString() : "null",
                                                                        actGuardBandPointBelow != null ? actGuardBandPointBelow.Y.ToString() : "null",
                                                                        lastGuardBandPointBelow != null ? lastGuardBandPointBelow.X.ToString() : "null",
                                                                        lastGuardBandPointBelow != null ? lastGuardBandPointBelow.Y.ToString() : "null");
                                                    }
                                                }
                                                else
                                                {
                                                    log.Error("lastGuardBandPointAbove or lastGuardBandPointBelow is null => next points will be tried");
                                                }
                                            }
                                        }
                                        else
                                        {                                        
                                            // Both corners are within the limit, so the mitre
                                            // points are used directly.
                                            Quadrilateral quadra = geometry.CreateQuadrilateral(lastGuardBandPointAbove,
                                                                                                actGuardBandPointAbove,       
                                                                                                actGuardBandPointBelow,  
                                                                                                lastGuardBandPointBelow);
                                            if (quadra != null)
                                            {
                                                routeQuadrilaterals.Add(quadra);
                                            }
                                            else
                                            {
                                                log.ErrorFormat("Can't create last Quadrilateral of points: [{0},{1}], [{2},{3}], [{4},{5}], [{6},{7}]",
                                                                lastGuardBandPointAbove != null ? lastGuardBandPointAbove.X.ToString() : "null",
                                                                lastGuardBandPointAbove != null ? lastGuardBandPointAbove.Y.ToString() : "null",
                                                                actGuardBandPointAbove != null ? actGuardBandPointAbove.X.ToString() : "null",
                                                                actGuardBandPointAbove != null ? actGuardBandPointAbove.Y.ToString() : "null",
                                                                actGuardBandPointBelow != null ? actGuardBandPointBelow.X.ToString() : "null",
                                                                actGuardBandPointBelow != null ? actGuardBandPointBelow.Y.ToString() : "null",
                                                                lastGuardBandPointBelow != null ? lastGuardBandPointBelow.X.ToString() : "null",
                                                                lastGuardBandPointBelow != null ? lastGuardBandPointBelow.Y.ToString() : "null");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //do vysledku se ulozi pasmo zadaneho rozmeru
                                        log.Info("nextGuardBandPointAbove or nextGuardBandPointBelow is null => prev and next route lines are probalby parallels");
                                        // Fallback when the edges gave no crossing: the normal
                                        // derived from the current segment and vertex i, crossed
                                        // with the current edges, supplies the corner points.
                                        StraightLine ownerAvoiderNormalLine = geometry.CreateNormal(actLine, 
                                                                                                    extRoute[pointOfRouteActualStart]);
                                        actGuardBandPointAbove = geometry.GetCrossPoint(actLineParallelAbove, ownerAvoiderNormalLine);
                                        actGuardBandPointBelow = geometry.GetCrossPoint(actLineParallelBelow, ownerAvoiderNormalLine);
                                        if (actGuardBandPointAbove != null && actGuardBandPointBelow != null)
                                        {
                                            Quadrilateral quadra = geometry.CreateQuadrilateral(lastGuardBandPointAbove,
                                                                                                actGuardBandPointAbove,
                                                                                                actGuardBandPointBelow,
                                                                                                lastGuardBandPointBelow);
                                            if (quadra != null)
                                            {
                                                routeQuadrilaterals.Add(quadra);
                                            }
                                            else
                                            {
                                                log.ErrorFormat("Can't create last Quadrilateral of points: [{0},{1}], [{2},{3}], [{4},{5}], [{6},{7}]",
                                                                lastGuardBandPointAbove != null ? lastGuardBandPointAbove.X.ToString() : "null",
                                                                lastGuardBandPointAbove != null ? lastGuardBandPointAbove.Y.ToString() : "null",
                                                                actGuardBandPointAbove != null ? actGuardBandPointAbove.X.ToString() : "null",
                                                                actGuardBandPointAbove != null ? actGuardBandPointAbove.Y.ToString() : "null",
                                                                actGuardBandPointBelow != null ? actGuardBandPointBelow.X.ToString() : "null",
                                                                actGuardBandPointBelow != null ? actGuardBandPointBelow.Y.ToString() : "null",
                                                                lastGuardBandPointBelow != null ? lastGuardBandPointBelow.X.ToString() : "null",
                                                                lastGuardBandPointBelow != null ? lastGuardBandPointBelow.Y.ToString() : "null");
                                            }
                                        }
                                        else
                                        {
                                            log.Error("lastGuardBandPointAbove or lastGuardBandPointBelow is null => next points will be tried");
                                        }
                                    }
                                }
                                else
                                {
                                    // Logged when the previous vertex left no band points; nothing
                                    // is added for this segment.
                                    log.Error("lastGuardBandPointAbove or lastGuardBandPointBelow is null => next points will be tried");
                                }
                                // The edges carried to the next vertex are replaced only when both
                                // exist, so a failed step keeps the older ones.
                                if (actLineParallelAbove != null && actLineParallelBelow != null)
                                {
                                    lastParallelLineAbove = actLineParallelAbove;
                                    lastParallelLineBelow = actLineParallelBelow;
                                }
                                // The band points are replaced only when both exist, so after a
                                // failed corner the next quadrilateral spans back to the last good
                                // corner.
                                if (actGuardBandPointAbove != null && actGuardBandPointBelow != null)
                                {
                                    lastGuardBandPointAbove = actGuardBandPointAbove;
                                    lastGuardBandPointBelow = actGuardBandPointBelow;                                    
                                }
                                // The sign is recorded on every pass with a usable line, including
                                // passes that added no quadrilateral.
                                adjustedPerpendicularAngleDirection = sign;
                            }
                            else
                            {
                                // A segment that cannot form a line changes none of the carried
                                // edges, points or sign, so the next usable segment is compared
                                // with the last usable one.
                                log.WarnFormat("Can't create intermediate StraightLine from points {0} and {1} - [{2}, {3}], [{4}, {5}]. Next points will be tried",
                                               pointOfRouteActualStart, pointOfRouteActualStart + 1, extRoute[pointOfRouteActualStart].X, extRoute[pointOfRouteActualStart].Y, extRoute[pointOfRouteActualStart + 1].X, extRoute[pointOfRouteActualStart + 1].Y);
                            }
                            pointOfRouteActualStart++;
                        }
                        // This equals the last index of the route, because both earlier loops stop
                        // only there. The end phase uses segment end-1 to end and steps backward
                        // while no line can be made.
                        int pointOfRouteActualEnd = pointOfRouteActualStart;
                        StraightLine actLineEnd = null;
                        do
                        {
                            // On the first pass this is the final segment; later passes move one
                            // segment toward the start.
                            actLineEnd = geometry.CreateStraightLine(extRoute[pointOfRouteActualEnd - 1], 
                                                                     extRoute[pointOfRouteActualEnd]);
                            if (actLineEnd != null)
                            {
                                angle = geometry.GetAngle(actLineEnd);
                                // The geodesic start here is the segment's last point, so the end
                                // cap sits at the route's final usable point.
                                GlobalCoordinates actWGS84FirstLineBeginPoint = new GlobalCoordinates(Conversion.MsToStDecimal((int)extRoute[pointOfRouteActualEnd].Y),
                                                                                                      Conversion.MsToStDecimal((int)extRoute[pointOfRouteActualEnd].X));
                                // sign uses the same rule as the other phases and scales the end
                                // segment's edges the same way.
                                int sign = 1; //znamenko normaly od primky
                                //prepocet uhlu, kterym odchylime primku WGS84 tak, aby sme dostali odchylku uhlu v rov.systemu
                                double adjustedPerpendicularAngle;
                                // The perpendicular azimuth uses the start-phase cases turned by
                                // 180 degrees. For example, X increasing with angle 30 gives 90-30
                                // = 60 here instead of 240, and a vertical segment going up gives
                                // 0 instead of 180.
                                if (extRoute[pointOfRouteActualEnd - 1].X == extRoute[pointOfRouteActualEnd].X)
                                {
                                    //X sa rovnaju
                                    if (extRoute[pointOfRouteActualEnd - 1].Y < extRoute[pointOfRouteActualEnd].Y)
                                    {
                                        //primka je kolma k ose x, jde smerem nahoru
                                        sign = -1; //smerom dolu odklanime
                                        adjustedPerpendicularAngle = 0;
                                    }
                                    else
                                    {
                                        adjustedPerpendicularAngle = 180;
                                    }
                                }
                                else if (extRoute[pointOfRouteActualEnd - 1].X > extRoute[pointOfRouteActualEnd].X)
                                {
                                    sign = -1; //smerom dolu odklanime
                                    // X decreasing: angle 30 gives 270-30 = 240, and angle 120
                                    // gives 450-120 = 330.
                                    if (angle >= 0 && angle <= 90)
                                        adjustedPerpendicularAngle = 270 - angle;
                                    else
                                        adjustedPerpendicularAngle = 450 - angle;
                                }
                                else if (angle >= 0 && angle <= 90)
                                {
                                    adjustedPerpendicularAngle = 90 - angle;
                                }
                                else
                                {
                                    adjustedPerpendicularAngle = 270 - angle;
                                }
                                //vypocet konce odsazene normaly na primce v WGS84 - azimuth odklonu od normaly 
                                Angle perpAngle;
                                GlobalCoordinates endOwnerWGS84NormalLineA = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                                                  actWGS84FirstLineBeginPoint,
                                                                                                                                  adjustedPerpendicularAngle,
                                                                                                                                  extGuardBandTotalWidthM / 2,
                                                                                                                                  //na poradi souradnic zavisi smer normaly
                                                                out perpAngle); //vystup pouzit nemusime
                                Point stEndOwnerWGS84NormalLineA = new Point(Conversion.StToMs(endOwnerWGS84NormalLineA.Longitude.Degrees),
                                                                             Conversion.StToMs(endOwnerWGS84NormalLineA.Latitude.Degrees));
                                // End-cap normal derived from the last segment and its offset
                                // point; its crossings with this segment's edges are the final
                                // band points.
                                StraightLine ownerNormalLine = geometry.CreateNormal(actLineEnd, stEndOwnerWGS84NormalLineA);
                                //vypocet bodu pro tvorbu rovnoblezek
                                GlobalCoordinates wgsPointOnAbove = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                                        actWGS84FirstLineBeginPoint,
                                                                                                                        angle,
                                                                                                                        extGuardBandTotalWidthM / 2
                                                                                                                        //na poradi souradnic zavisi smer normaly
                                                                                                                        ,
                                                                                                                        out perpAngle); //vystup pouzit nemusime
                                Point stPointAbove = new Point(Conversion.StToMs(wgsPointOnAbove.Longitude.Degrees),
                                                                                                         Conversion.StToMs(wgsPointOnAbove.Latitude.Degrees));
                                // The half-width in plane units is measured at the end point, just
                                // as the other phases measure it at their own vertex.
                                double distance = Math.Sqrt(Math.Pow(extRoute[pointOfRouteActualEnd].X - stPointAbove.X, 2) + 
                                                            Math.Pow(extRoute[pointOfRouteActualEnd].Y - stPointAbove.Y, 2));

                                StraightLine actLineParallelAbove = geometry.CreateParallel(actLineEnd, sign * distance);
                                StraightLine actLineParallelBelow = geometry.CreateParallel(actLineEnd, sign * -distance);

                                // These edges and crossings feed only the final quadrilateral and
                                // are not carried further.
                                Point actGuardBandPointAbove = geometry.GetCrossPoint(ownerNormalLine, actLineParallelAbove);
                                Point actGuardBandPointBelow = geometry.GetCrossPoint(ownerNormalLine, actLineParallelBelow);

                                // The final quadrilateral joins the carried points to the end cap.
                                // For a two-point route it is the only one, running from the start
                                // cap straight to the end cap.
                                if (lastGuardBandPointAbove != null && lastGuardBandPointBelow != null)
                                {
                                    Quadrilateral quadra = geometry.CreateQuadrilateral(lastGuardBandPointAbove,
                                                                                        actGuardBandPointAbove,
                                                                                        actGuardBandPointBelow,
                                                                                        lastGuardBandPointBelow);
                                    if (quadra != null)
                                    {
                                        routeQuadrilaterals.Add(quadra);
                                    }
                                    else
                                    {
                                        log.ErrorFormat("Can't create last Quadrilateral of points: [{0},{1}], [{2},{3}], [{4},{5}], [{6},{7}]",
                                                        lastGuardBandPointAbove != null ? lastGuardBandPointAbove.X.ToString() : "null",
                                                        lastGuardBandPointAbove != null ? lastGuardBandPointAbove.Y.ToString() : "null",
                                                        actGuardBandPointAbove != null ? actGuardBandPointAbove.X.ToString() : "null",
                                                        actGuardBandPointAbove != null ? actGuardBandPointAbove.Y.ToString() : "null",
                                                        actGuardBandPointBelow != null ? actGuardBandPointBelow.X.ToString() : "null",
                                                        actGuardBandPointBelow != null ? actGuardBandPointBelow.Y.ToString() : "null",
                                                        lastGuardBandPointBelow != null ? lastGuardBandPointBelow.X.ToString() : "null",
                                                        lastGuardBandPointBelow != null ? lastGuardBandPointBelow.Y.ToString() : "null");
                                    }   
                                }
                                else
                                {
                                    // Logged when no band points were carried forward; the result
                                    // then holds no final quadrilateral.
                                    log.Error("actGuardBandPointAbove or actGuardBandPointBelow is null => can't create last quadrilateral");
                                }
                            }
                            else
                            {
                                log.WarnFormat("Can't create StraightLine from points {0} and {1} - [{2}, {3}], [{4}, {5}] on end of route. Next points will be tried",
                                               pointOfRouteActualEnd - 1, pointOfRouteActualEnd, extRoute[pointOfRouteActualEnd - 1].X, extRoute[pointOfRouteActualEnd - 1].Y, extRoute[pointOfRouteActualEnd].X, extRoute[pointOfRouteActualEnd].Y);
                            }
                            // Runs after success too, but the loop then ends. Otherwise earlier
                            // segments are tried, down to the one that begins at the first point.
                            pointOfRouteActualEnd--;
                        }
                        while (actLineEnd == null && pointOfRouteActualEnd > 0);
                        log.DebugFormat("Guard band with: {0} quadrilaterals successfuly created for route with {1} points.", routeQuadrilaterals.Count, extRoute.Length);
                        // Quadrilaterals come out in route order; the array is shorter than the
                        // segment count when some were skipped.
                        return routeQuadrilaterals.ToArray();
                    }
                    else
                    {
                        // Too few points or too narrow a band is logged as an error but answered
                        // with an empty array rather than an exception.
                        log.ErrorFormat("Insufficient extRoute.Length: {0} or extGuardBandTotalWidth: {1}", extRoute.Length, extGuardBandTotalWidthM);
                        return new Quadrilateral[0];
                    }    
                }
                else
                {
                    // Unlike the short-route case, a null route throws after the error is logged.
                    log.Error("extRoute is null");
                    throw new ArgumentNullException("extRoute");
                }
            }            
            finally
            {
                // Runs on every exit, including the throw above, so each entry trace has a
                // matching exit trace.
                log.DebugFormat("<<< CreateRouteCheckGuardBand( {0}, {1}, {2}) <<<", extRouteDBID, extRoute == null ? "null" : extRoute.Length.ToString(), extGuardBandTotalWidthM);    
            }
        }

        /// <summary>
        /// Forwards to GeodeticCalculator; both the returned bool and the azimuth written to
        /// extAzimuth come straight from that call.
        /// </summary>
        public bool CalculateWGS84AzimuthDegrees(int extLatStartMs, 
                                                 int extLonStartMs, 
                                                 int extHeightStartCm, 
                                                 int extLatEndMs, 
                                                 int extLonEndMs, 
                                                 int extHeightEndCm, 
                                                 out double extAzimuth)
        {
            return GeodeticCalculator.CalculateWGS84AzimuthDegrees(extLatStartMs, extLonStartMs, extHeightStartCm, extLatEndMs, extLonEndMs, extHeightEndCm, out extAzimuth);
        }
        
        /// <summary>
        /// Takes a start as integer latitude and longitude, and returns the point reached after
        /// extDistanceM metres along azimuth extAzimuthDeg on WGS84. The Point carries longitude in
        /// X and latitude in Y.
        /// </summary>
        public Point CalculatePointInDistanceAndAzimuth(int extLatStartMs, 
                                                        int extLonStartMs, 
                                                        double extAzimuthDeg,
                                                        double extDistanceM)
        {
            // This overload takes no out azimuth, unlike the calls in the guard-band code.
            GlobalCoordinates wgsPointOnAbove = GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                                                                                                    new GlobalCoordinates(Conversion.MsToStDecimal(extLatStartMs),
                                                                                                                          Conversion.MsToStDecimal(extLonStartMs)),
                                                                                                    extAzimuthDeg,
                                                                                                    extDistanceM);
            return new Point(Conversion.StDecimalToMs(wgsPointOnAbove.Longitude.Degrees),
                                       Conversion.StDecimalToMs(wgsPointOnAbove.Latitude.Degrees));             
        }
    }
}
