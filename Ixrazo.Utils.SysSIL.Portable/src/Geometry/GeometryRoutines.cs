/*
 * Builds and combines straight lines stored as Ax + By + C = 0, and uses them to test whether a
 * point lies inside a quadrilateral. CreateStraightLine turns two points into a line with A or B
 * normalised to 1. CreateQuadrilateral uses it for the edges P1→P2, P2→P3, P3→P4 and P4→P1, which
 * IsPointInsideQuadrilateral later crosses with a horizontal line through the tested point by
 * calling GetCrossPoint. Every comparison against zero uses the ±MIN_DIFFERENCE band, and the
 * class holds no instance state. Line-building routines and GetCrossPoint return null for null or
 * invalid input; IsPointInsideQuadrilateral returns false, and GetAngle throws on null.
 */
using System;
using System.Linq;
using Ixrazo.Utils.SysSIL.Portable.Geometry.Interface;

namespace Ixrazo.Utils.SysSIL.Portable.Geometry
{
    /// <summary>
    /// Class for work with kinematic lets
    /// </summary>
    public class GeometryRoutines : IGeometryRoutines
    {
        /// <summary>
        /// Minimal geometric value 
        /// </summary>
        public const double MIN_DIFFERENCE = 1e-10;

        #region IGeometryRoutines Members

        /// <summary>
        /// Create Straight kinematic let object
        /// </summary>
        /// <param name="extFirstPoint">
        /// First point with not nullable coordinates
        /// </param>
        /// <param name="extSecondPoint">
        /// Second point with not nullable coordinates. 
        /// Second parameter MUST not be equale to the first parameter
        /// </param>
        /// <returns>
        /// Straight kinematic let object
        /// </returns>
        public StraightLine CreateStraightLine(Point extFirstPoint, Point extSecondPoint)
        {
            // Either point being null gives null; Point3D arguments are accepted, and only their X
            // and Y are read.
            if (extFirstPoint != null && extSecondPoint != null)
            {
                StraightLine sl = new StraightLine();
                // The branch depends on the coordinate differences: both above MIN_DIFFERENCE
                // gives a sloped line, only the Y difference gives a vertical line, only the X
                // difference gives a horizontal one, and neither means the points coincide within
                // tolerance.
                if (Math.Abs(extSecondPoint.Y - extFirstPoint.Y) >= MIN_DIFFERENCE)
                {
                    if (Math.Abs(extSecondPoint.X - extFirstPoint.X) >= MIN_DIFFERENCE)
                    {
                        // Sloped line, normalised to A = 1. Example: (0,1) and (2,3) give C =
                        // 2/2·3 − 2 = 1 and B = −2/2 = −1, so x − y + 1 = 0, which both
                        // points satisfy.
                        sl.A = 1D;
                        sl.C = (extSecondPoint.X - extFirstPoint.X)/(extSecondPoint.Y - extFirstPoint.Y)*extSecondPoint.Y -
                               extSecondPoint.X;
                        sl.B = -(extSecondPoint.X - extFirstPoint.X)/(extSecondPoint.Y - extFirstPoint.Y);
                    }
                    else
                    {
                        // Vertical line x = x1, written as 1·x + 0·y − x1 = 0; e.g. (3,0) and
                        // (3,5) give A = 1, B = 0, C = −3.
                        sl.A = 1D;
                        sl.B = 0;
                        sl.C = -extFirstPoint.X;
                    }
                }
                else if (Math.Abs(extSecondPoint.X - extFirstPoint.X) >= MIN_DIFFERENCE)
                {
                    // Horizontal line y = y1 with A = 0 and B = 1; e.g. (0,2) and (4,2) give C =
                    // −2.
                    sl.A = 0;
                    sl.B = 1D;
                    sl.C = -extFirstPoint.Y;
                }
                else
                {
                    // Points closer than MIN_DIFFERENCE on both axes define no direction, so no
                    // line is returned; CreateQuadrilateral relies on this null to reject
                    // degenerate edges.
                    return null;
                }

                return sl;
            }

            return null;
        }

        /// <summary>
        /// Returns the parallel tralectory
        /// </summary>
        /// <param name="extStraightLine">
        /// First trajectory
        /// </param>
        /// <param name="extDistance">
        /// Distance between trajectories
        /// </param>
        /// <returns>
        /// Paralel trajectory
        /// </returns>
        public StraightLine CreateParallel(StraightLine extStraightLine, double extDistance)
        {
            // A null line, or an invalid one with A and B both near zero, yields null.
            if (extStraightLine != null)
            {
                if (extStraightLine.IsValid())
                {
                    // The method works on a copy, so the caller's line is unchanged; only C moves,
                    // which keeps A and B and therefore the direction.
                    StraightLine sl = new StraightLine(extStraightLine.A, extStraightLine.B, extStraightLine.C);
                    // Horizontal line By + C = 0: subtracting the distance from C gives y = (−C +
                    // d)/B, which is a shift of exactly d only when B = 1, as CreateStraightLine
                    // produces.
                    if ((extStraightLine.A > -MIN_DIFFERENCE) && (extStraightLine.A < MIN_DIFFERENCE))
                    {
                        sl.C = extStraightLine.C - extDistance;
                    }
                    else if ((extStraightLine.B > -MIN_DIFFERENCE) && (extStraightLine.B < MIN_DIFFERENCE))
                    {
                        // Vertical line Ax + C = 0: the same subtraction gives x = (−C + d)/A, a
                        // shift of d toward larger x when A = 1.
                        sl.C = extStraightLine.C - extDistance;
                    }
                    else
                    {
                        // Sloped line: the y-intercept −C/B rises by d/cos θ, where θ = atan(−A/B)
                        // is the slope angle, so the perpendicular gap is d. Example: x − y + 1 =
                        // 0 (θ = 45°) with d = 1 gives C = 1 + 1/0.7071 ≈ 2.414, i.e. y = x +
                        // 2.414, whose distance from y = x + 1 is 1.414·cos 45° = 1. Because atan
                        // stays within ±90°, cos θ is positive, so a positive d moves the line
                        // toward larger y.
                        sl.C = sl.C - (sl.B*extDistance/Math.Cos(Math.Atan(-(sl.A/sl.B))));
                    }
                    return sl;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Create straight trajectory. paralel till first trajectory, that include point 
        /// </summary>
        /// <param name="extStraightLine">
        /// First trajectory
        /// </param>
        /// <param name="extPoint">
        /// Point in new straight trajectory
        /// </param>
        /// <returns>
        /// Paralel trajectory
        /// </returns>
        public StraightLine CreateParallel(StraightLine extStraightLine, Point extPoint)
        {
            if (extStraightLine != null && extStraightLine.IsValid() && extPoint != null)
            {
                StraightLine sl = new StraightLine(extStraightLine.A, extStraightLine.B, extStraightLine.C);
				// A and B are kept, and C is chosen so that A·x + B·y + C = 0 holds at the given
				// point; e.g. x − y + 1 = 0 through (5,1) becomes x − y − 4 = 0.
				sl.C = -sl.B * extPoint.Y - sl.A * extPoint.X;

				return sl;
            }

            return null;
        }

        /// <summary>
        /// Create normal trajectory, to the given
        /// </summary>
        /// <param name="extStraightLine">
        /// Base kinematic let
        /// </param>
        /// <param name="extNormalPoint">
        /// Normal trajectory create in this point
        /// </param>
        /// <returns>
        /// Normal kinematic let
        /// </returns>
        public StraightLine CreateNormal(StraightLine extStraightLine, Point extNormalPoint)
        {
            if (extStraightLine != null && extNormalPoint != null && extStraightLine.IsValid())
            {
				StraightLine sl = new StraightLine();
				// Taking (B, −A) as the new coefficients makes the new normal vector perpendicular
				// to (A, B), since A·B + B·(−A) = 0; e.g. x − y + 1 = 0 gives −x − y + C = 0.
				sl.A = extStraightLine.B;
                sl.B = -extStraightLine.A;
				// C is chosen so that the given point lies on the normal; continuing the example
				// with point (1,2), C = 1 + 2 = 3.
				sl.C = -(sl.A * extNormalPoint.X) - sl.B * extNormalPoint.Y;

				return sl;
			}
			else
			{
				return null;
			}
        }

        /// <summary>
        /// Get the cross point of the two kinematic lets
        /// </summary>
        /// <param name="extFirstStraightLine">
        /// First kinematic let
        /// </param>
        /// <param name="extSecondStraightLine">
        /// Second kinematic let
        /// </param>
        /// <returns>
        /// Cross point of the two kinematic lets
        /// </returns>
        public Point GetCrossPoint(StraightLine extFirstStraightLine, StraightLine extSecondStraightLine)
        {
            // Both lines must be non-null and valid; otherwise the else branch returns null.
            if (extFirstStraightLine != null && extFirstStraightLine.IsValid() &&
                extSecondStraightLine != null && extSecondStraightLine.IsValid())
            {
                double a;
                double b;
                Point p;
                // First line horizontal (A ≈ 0): y comes directly from it as −C1/B1, then x comes
                // from the second line as (−C2 − B2·y)/A2, with the a and b reciprocals cancelling
                // out. Two horizontal lines are parallel and give null.
                if ((extFirstStraightLine.A > -MIN_DIFFERENCE) && (extFirstStraightLine.A < MIN_DIFFERENCE))
                {
                    if ((extSecondStraightLine.A > -MIN_DIFFERENCE) && (extSecondStraightLine.A < MIN_DIFFERENCE))
                    {
                        return null;
                    }
                    a = 1/extFirstStraightLine.B;
                    b = 1/extSecondStraightLine.A;
                    p = new Point();
                    p.Y = -(extFirstStraightLine.C*a);
                    p.X = (-extSecondStraightLine.C*b - extSecondStraightLine.B*p.Y*b)/(extSecondStraightLine.A*b);
                    return p;
                }

                // First line vertical: x = −C1/A1, then y comes from the second line; two vertical
                // lines give null.
                if ((extFirstStraightLine.B > -MIN_DIFFERENCE) && (extFirstStraightLine.B < MIN_DIFFERENCE))
                {
                    if ((extSecondStraightLine.B > -MIN_DIFFERENCE) && (extSecondStraightLine.B < MIN_DIFFERENCE))
                    {
                        return null;
                    }
                    a = 1/extFirstStraightLine.A;
                    b = 1/extSecondStraightLine.B;
                    p = new Point();
                    p.X = -(extFirstStraightLine.C*a);
                    p.Y = (-extSecondStraightLine.C*b - extSecondStraightLine.A*p.X*b)/(extSecondStraightLine.B*b);
                    return p;
                }

                // From here the first line is neither horizontal nor vertical, so A1 and B1 are
                // non-zero divisors. A horizontal second line fixes y = −C2/B2, and x follows from
                // the first line.
                if ((extSecondStraightLine.A > -MIN_DIFFERENCE) && (extSecondStraightLine.A < MIN_DIFFERENCE))
                {
                    a = 1/extFirstStraightLine.B;
                    b = 1/extSecondStraightLine.B;
                    p = new Point();
                    p.Y = -(extSecondStraightLine.C*b);
                    p.X = (-extFirstStraightLine.C*a - extFirstStraightLine.B*p.Y*a)/(extFirstStraightLine.A*a);
                    return p;
                }

                // A vertical second line fixes x = −C2/A2, and y follows from the first line.
                if ((extSecondStraightLine.B > -MIN_DIFFERENCE) && (extSecondStraightLine.B < MIN_DIFFERENCE))
                {
                    a = 1/extFirstStraightLine.A;
                    b = 1/extSecondStraightLine.A;
                    p = new Point();
                    p.X = -(extSecondStraightLine.C*b);
                    p.Y = (-extFirstStraightLine.C*a - extFirstStraightLine.A*p.X*a)/(extFirstStraightLine.B*a);
                    return p;
                }

                // Both lines are sloped: A/B ratios equal within MIN_DIFFERENCE mean parallel or
                // identical lines, which have no single crossing point.
                if ((extFirstStraightLine.A/extFirstStraightLine.B < extSecondStraightLine.A/extSecondStraightLine.B + MIN_DIFFERENCE) &&
                    (extFirstStraightLine.A/extFirstStraightLine.B > extSecondStraightLine.A/extSecondStraightLine.B - MIN_DIFFERENCE))
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
            // General case: dividing each equation by its A gives x = −C1/A1 − (B1/A1)·y and x =
            // −C2/A2 − (B2/A2)·y, and equating the two yields y. Example: x − y + 1 = 0 and x + y
            // − 3 = 0 give y = (−3 − 1)/(−1 − 1) = 2, then x = −1 + 2 = 1.
            double a2 = 1/extFirstStraightLine.A;
            double b2 = 1/extSecondStraightLine.A;
            Point p2 = new Point();

            p2.Y = (extSecondStraightLine.C*b2 - extFirstStraightLine.C*a2)/(extFirstStraightLine.B*a2 - extSecondStraightLine.B*b2);

            p2.X = -(extFirstStraightLine.C*a2) - extFirstStraightLine.B*a2*p2.Y;

            return p2;
        }

        /// <summary>
        /// Get the angle for given kinematic let in degrees
        /// </summary>
        /// <param name="extStraightLine">
        /// Kinematic let
        /// </param>
        /// <returns>
        /// Angle for kinematic let in degrees
        /// </returns>
        public double GetAngle(StraightLine extStraightLine)
        {
            // Null throws ArgumentNullException, while an invalid line returns 0.
            if (extStraightLine != null)
            {
                if (extStraightLine.IsValid())
                {
                    // Horizontal lines give 0° and vertical lines give 90°, without dividing by a
                    // near-zero coefficient.
                    if ((extStraightLine.A > -MIN_DIFFERENCE) && (extStraightLine.A < MIN_DIFFERENCE))
                    {
                        return 0;
                    }
                    if ((extStraightLine.B > -MIN_DIFFERENCE) && (extStraightLine.B < MIN_DIFFERENCE))
                    {
                        return 90;
                    }
                    // The slope −A/B is converted to degrees in (−90, 90), and negative angles are
                    // shifted by 180, so results lie in [0, 180). For example, x − y + 1 = 0 gives
                    // 45, and x + y − 3 = 0 gives −45 + 180 = 135.
                    double angle = -(extStraightLine.A/extStraightLine.B);
                    angle = Math.Atan(angle)*180/Math.PI;
                    if (angle < 0)
                    {
                        angle = 180 + angle;
                    }
                    return angle;
                }
                return 0;
            }
            throw new ArgumentNullException("extStraightLine");
        }

        /// <summary>
        /// Create the Quadrilateral with given points
        /// </summary>
        /// <param name="extPoint1">
        /// First point
        /// </param>
        /// <param name="extPoint2">
        /// Second point
        /// </param>
        /// <param name="extPoint3">
        /// Third point
        /// </param>
        /// <param name="extPoint4">
        /// Fourth point
        /// </param>
        /// <returns>
        /// Quadrilateral with given points
        /// </returns>
        public Quadrilateral CreateQuadrilateral(Point extPoint1, Point extPoint2, Point extPoint3, Point extPoint4)
        {
            // Any null point gives null.
            if (extPoint1 != null && extPoint2 != null && extPoint3 != null && extPoint4 != null)
            {
                // Exact duplicates are rejected by Point equality, which also requires both points
                // to have the same runtime type; near-duplicates make CreateStraightLine return
                // null, which the check below catches.
                if (extPoint1 == extPoint2 ||
                    extPoint1 == extPoint3 ||
                    extPoint1 == extPoint4 ||
                    extPoint2 == extPoint3 ||
                    extPoint2 == extPoint4 ||
                    extPoint3 == extPoint4)
                {
                    return null;
                }
                // The outline follows the order in which the points are given; these lines become
                // StraightLine1_2 to StraightLine4_1, which the inside test pairs with the
                // matching corners.
                StraightLine kl1 = CreateStraightLine(extPoint1, extPoint2);
                StraightLine kl2 = CreateStraightLine(extPoint2, extPoint3);
                StraightLine kl3 = CreateStraightLine(extPoint3, extPoint4);
                StraightLine kl4 = CreateStraightLine(extPoint4, extPoint1);
                if (kl1 != null && kl2 != null && kl3 != null && kl4 != null)
                {
                    var qd = new Quadrilateral(
                        extPoint1, extPoint2, extPoint3, extPoint4,
                        kl1, kl2, kl3, kl4);
                    return qd;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// True if point lies inside quadrilateral, otherwise False
        /// </summary>
        /// <param name="extPoint">
        /// Point which is checked
        /// </param>
        /// <param name="extQd">
        /// Quadrilateral, in which searching point is necessary to define
        /// </param>
        /// <returns>
        /// True if point lies inside quadrilateral
        /// </returns>
        public bool IsPointInsideQuadrilateral(Point extPoint, Quadrilateral extQd)
        {
            // A null point or quadrilateral returns false.
            if (extPoint != null && extQd != null)
            {
                // Crossings found at or to the right of the point decide the result by the
                // even-odd rule.
                int left = 0;
                int right = 0;
                // Horizontal line through the tested point (A = 0, B = 1, C = −y), built from the
                // point and a point one unit to its right.
                StraightLine kl = CreateStraightLine(extPoint, new Point(extPoint.X + 1, extPoint.Y));
                // An edge is tested only if it straddles the point's height, with one end strictly
                // above and the other at or below it. A corner on the ray then counts once where
                // the outline passes through it, and zero or two times at a peak or valley, which
                // keeps the parity right. Horizontal edges fail both branches and are skipped.
                if (extQd.Point1.Y > extQd.Point2.Y)
                {
                    if (extQd.Point1.Y > extPoint.Y && extQd.Point2.Y <= extPoint.Y)
                    {
                        // This is where the edge meets the ray line; a crossing exactly equal to
                        // the tested point means the point lies on the edge and counts as inside.
                        Point p = GetCrossPoint(extQd.StraightLine1_2, kl);
                        if (p != null)
                        {
                            if (p == extPoint)
                            {
                                return true;
                            }
                            // Crossings at or to the right of the point count toward the even-odd
                            // total.
                            if (p.X >= extPoint.X)
                            {
                                right++;
                            }
                            else
                            {
                                left++;
                            }
                        }
                    }
                }
                else if (extQd.Point2.Y > extPoint.Y && extQd.Point1.Y <= extPoint.Y)
                {
                    Point p = GetCrossPoint(extQd.StraightLine1_2, kl);
                    if (p != null)
                    {
                        if (p == extPoint)
                        {
                            return true;
                        }
                        if (p.X >= extPoint.X)
                        {
                            right++;
                        }
                        else
                        {
                            left++;
                        }
                    }
                }
                // Same test for edge P2→P3.
                if (extQd.Point2.Y > extQd.Point3.Y)
                {
                    if (extQd.Point2.Y > extPoint.Y && extQd.Point3.Y <= extPoint.Y)
                    {
                        Point p = GetCrossPoint(extQd.StraightLine2_3, kl);
                        if (p != null)
                        {
                            if (p == extPoint)
                            {
                                return true;
                            }
                            if (p.X >= extPoint.X)
                            {
                                right++;
                            }
                            else
                            {
                                left++;
                            }
                        }
                    }
                }
                else if (extQd.Point3.Y > extPoint.Y && extQd.Point2.Y <= extPoint.Y)
                {
                    Point p = GetCrossPoint(extQd.StraightLine2_3, kl);
                    if (p != null)
                    {
                        if (p == extPoint)
                        {
                            return true;
                        }
                        if (p.X >= extPoint.X)
                        {
                            right++;
                        }
                        else
                        {
                            left++;
                        }
                    }
                }
                // Same test for edge P3→P4.
                if (extQd.Point3.Y > extQd.Point4.Y)
                {
                    if (extQd.Point3.Y > extPoint.Y && extQd.Point4.Y <= extPoint.Y)
                    {
                        Point p = GetCrossPoint(extQd.StraightLine3_4, kl);
                        if (p != null)
                        {
                            if (p == extPoint)
                            {
                                return true;
                            }
                            if (p.X >= extPoint.X)
                            {
                                right++;
                            }
                            else
                            {
                                left++;
                            }
                        }
                    }
                }
                else if (extQd.Point4.Y > extPoint.Y && extQd.Point3.Y <= extPoint.Y)
                {
                    Point p = GetCrossPoint(extQd.StraightLine3_4, kl);
                    if (p != null)
                    {
                        if (p == extPoint)
                        {
                            return true;
                        }
                        if (p.X >= extPoint.X)
                        {
                            right++;
                        }
                        else
                        {
                            left++;
                        }
                    }
                }
                // Same test for edge P4→P1.
                if (extQd.Point4.Y > extQd.Point1.Y)
                {
                    if (extQd.Point4.Y > extPoint.Y && extQd.Point1.Y <= extPoint.Y)
                    {
                        Point p = GetCrossPoint(extQd.StraightLine4_1, kl);
                        if (p != null)
                        {
                            if (p == extPoint)
                            {
                                return true;
                            }
                            if (p.X >= extPoint.X)
                            {
                                right++;
                            }
                            else
                            {
                                left++;
                            }
                        }
                    }
                }
                else if (extQd.Point1.Y > extPoint.Y && extQd.Point4.Y <= extPoint.Y)
                {
                    Point p = GetCrossPoint(extQd.StraightLine4_1, kl);
                    if (p != null)
                    {
                        if (p == extPoint)
                        {
                            return true;
                        }
                        if (p.X >= extPoint.X)
                        {
                            right++;
                        }
                        else
                        {
                            left++;
                        }
                    }
                }
                // An odd count means inside. Example: square (0,0), (2,0), (2,2), (0,2) and point
                // (1,1). Both horizontal edges are skipped, P2→P3 crosses at (2,1) to the right,
                // and P4→P1 crosses at (0,1) to the left, so right = 1 and the result is true.
                if (right%2 != 0)
                {
                    return true;
                }
                // With no crossing to the right, the point may still lie on an edge that the
                // half-open rule left out, such as the top edge: in the square above, (1,2) gets
                // no crossing at all. Each edge is then checked by its line equation and its
                // bounding box.
                if (right == 0)
                {
                    // This is the residual of the edge line at the point. A value within
                    // ±MIN_DIFFERENCE puts the point on the infinite line, and the bounding-box
                    // test limits it to the segment.
                    double d = (extPoint.X*extQd.StraightLine1_2.A + extPoint.Y*extQd.StraightLine1_2.B + extQd.StraightLine1_2.C);
                    if (d >= -MIN_DIFFERENCE && d <= MIN_DIFFERENCE &&
                        extPoint.X >= Math.Min(extQd.Point1.X, extQd.Point2.X) &&
                        extPoint.X <= Math.Max(extQd.Point1.X, extQd.Point2.X) &&
                        extPoint.Y >= Math.Min(extQd.Point1.Y, extQd.Point2.Y) &&
                        extPoint.Y <= Math.Max(extQd.Point1.Y, extQd.Point2.Y))
                    {
                        return true;
                    }
                    d = (extPoint.X*extQd.StraightLine2_3.A + extPoint.Y*extQd.StraightLine2_3.B + extQd.StraightLine2_3.C);

                    if (d >= -MIN_DIFFERENCE && d <= MIN_DIFFERENCE &&
                        extPoint.X >= Math.Min(extQd.Point2.X, extQd.Point3.X) &&
                        extPoint.X <= Math.Max(extQd.Point2.X, extQd.Point3.X) &&
                        extPoint.Y >= Math.Min(extQd.Point2.Y, extQd.Point3.Y) &&
                        extPoint.Y <= Math.Max(extQd.Point2.Y, extQd.Point3.Y))
                    {
                        return true;
                    }
                    // For (1,2) and edge P3→P4 (0·x + 1·y − 2 = 0) the residual is 0, and x = 1
                    // lies within [0, 2], so true is returned.
                    d = (extPoint.X*extQd.StraightLine3_4.A + extPoint.Y*extQd.StraightLine3_4.B + extQd.StraightLine3_4.C);

                    if (d >= -MIN_DIFFERENCE && d <= MIN_DIFFERENCE &&
                        extPoint.X >= Math.Min(extQd.Point3.X, extQd.Point4.X) &&
                        extPoint.X <= Math.Max(extQd.Point3.X, extQd.Point4.X) &&
                        extPoint.Y >= Math.Min(extQd.Point3.Y, extQd.Point4.Y) &&
                        extPoint.Y <= Math.Max(extQd.Point3.Y, extQd.Point4.Y))
                    {
                        return true;
                    }
                    d = (extPoint.X*extQd.StraightLine4_1.A + extPoint.Y*extQd.StraightLine4_1.B + extQd.StraightLine4_1.C);

                    if (d >= -MIN_DIFFERENCE && d <= MIN_DIFFERENCE &&
                        extPoint.X >= Math.Min(extQd.Point4.X, extQd.Point1.X) &&
                        extPoint.X <= Math.Max(extQd.Point4.X, extQd.Point1.X) &&
                        extPoint.Y >= Math.Min(extQd.Point4.Y, extQd.Point1.Y) &&
                        extPoint.Y <= Math.Max(extQd.Point4.Y, extQd.Point1.Y))
                    {
                        return true;
                    }
                }
                // An even non-zero count, or a zero count with no edge touching the point, gives
                // false.
                return false;
            }
            return false;
        }

        #endregion
    }
}
