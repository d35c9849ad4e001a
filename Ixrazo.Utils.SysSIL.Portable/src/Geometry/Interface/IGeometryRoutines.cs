namespace Ixrazo.Utils.SysSIL.Portable.Geometry.Interface
{
    /// <summary>
    /// Contract for plane geometry on Point, StraightLine and Quadrilateral values. None of the
    /// signatures fix a unit of length.
    /// </summary>
    public interface IGeometryRoutines
    {
        /// <summary>
        /// Create straight line by its two points.
        /// </summary>
        /// <param name="extFirstPoint">First point of the straight line.</param>
        /// <param name="extSecondPoint">Second point of the straight line.</param>
        /// <returns>Straight line.</returns>
        StraightLine CreateStraightLine(Point extFirstPoint, Point extSecondPoint);

        /// <summary>
        /// Create parallel straight line to input straight line on the defined distance.
        /// </summary>
        /// <param name="extStraightLine">Straight line to draw parallel.</param>
        /// <param name="extDistance">Distance of the straight line parallel to input straight line.</param>
        /// <returns>Parallel straight line.</returns>
        StraightLine CreateParallel(StraightLine extStraightLine, double extDistance);

        /// <summary>
        /// Create parallel straight line to input straight line through input point.
        /// </summary>
        /// <param name="extStraightLine">Straight line to draw parallel.</param>
        /// <param name="extPoint">Input point.</param>
        /// <returns>Parallel straight line.</returns>
        StraightLine CreateParallel(StraightLine extStraightLine, Point extPoint);

        /// <summary>
        /// Create normal straight line to input straight line through normal point.
        /// </summary>
        /// <param name="extStraightLine">Base straight line to create normal to.</param>
        /// <param name="extNormalPoint">Normal point.</param>
        /// <returns>Normal straight line to the base straight line.</returns>
        StraightLine CreateNormal(StraightLine extStraightLine, Point extNormalPoint);

        /// <summary>
        /// Calculates cross point of two lines.
        /// </summary>
        /// <param name="extFirstStraightLine">First straight line.</param>
        /// <param name="extSecondStraightLine">Second straight line.</param>
        /// <returns>Cross point, <see cref="Point"/>.</returns>
        Point GetCrossPoint(StraightLine extFirstStraightLine, StraightLine extSecondStraightLine);

        /// <summary>
        /// Calculates the angle of the straight line.
        /// </summary>
        /// <param name="extStraightLine">Straight line to calculate the angle of.</param>
        /// <returns>Angle of the straight line in degrees.</returns>
        double GetAngle(StraightLine extStraightLine);

        /// <summary>
        /// Create quadrilateral by its four points.
        /// </summary>
        /// <param name="extPoint1">Quadrilateral first point.</param>
        /// <param name="extPoint2">Quadrilateral second point.</param>
        /// <param name="extPoint3">Quadrilateral third point.</param>
        /// <param name="extPoint4">Quadrilateral fourth point.</param>
        /// <returns>Quadrilateral for the existent four points.</returns>
        Quadrilateral CreateQuadrilateral(Point extPoint1, Point extPoint2, Point extPoint3, Point extPoint4);

        /// <summary>
        /// Checks whether submitted point is inside of the submitted quadrilateral.
        /// </summary>
        /// <param name="extPoint">Point to be inspected whether is inside or no.</param>
        /// <param name="extQd">Quadrilateral to be inspected whether including submitted point or no.</param>
        /// <returns>True if submitted point is inside submitted quadrilateral.</returns>
        bool IsPointInsideQuadrilateral(Point extPoint, Quadrilateral extQd);
    }
}
