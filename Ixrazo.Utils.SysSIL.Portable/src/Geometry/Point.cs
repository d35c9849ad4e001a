using System;

namespace Ixrazo.Utils.SysSIL.Portable.Geometry
{
    /// <summary>
    /// Class for Geometry structure Point with property X and Y 
    /// </summary>
    public class Point
    {

        /// <summary>
        /// First coordinate
        /// </summary>
        private double _x;

        /// <summary>
        /// Second coordinate
        /// </summary>
        private double _y;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Point()
        {
        }

        /// <summary>
        /// Constructor for creating Point with given coordinates
        /// </summary>
        /// <param name="extX">
        /// X coordinate
        /// </param>
        /// <param name="extY">
        /// Y coordinate
        /// </param>
        public Point(double extX, double extY)
        {
            X = extX;
            Y = extY;
        }

        /// <summary>
        /// First coordinate
        /// </summary>
        public virtual double X
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// Second coordinate
        /// </summary>
        public virtual double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// Checks that '<paramref name="extObj"/>' is a valid instance of a <see cref="Point"/>.
        /// 
        /// Two points are equal if the have equal x and y-values.
        /// </summary>
        /// <param name="extObj">
        /// The object to check for equality with this instance.
        /// </param>
        /// <returns>
        /// true if '<paramref name="extObj"/>' is a sound Point object and they are equal.
        /// </returns>
        public virtual bool Equals(Point extObj)
        {
            // Requires an exact runtime type match, so a Point and a Point3D with the same X and Y
            // are never equal here. Coordinates compare exactly, without the MIN_DIFFERENCE
            // tolerance the geometry code uses.
            if (extObj == null ||
                GetType() != extObj.GetType())
            {
                return false;
            }
            if (extObj.X == X &&
                extObj.Y == Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks that '<paramref name="extObj"/>' is a valid instance of a <see cref="Point"/>.
        /// 
        /// Two points are equal if the have equal x and y-values.
        /// </summary>
        /// <param name="extObj">
        /// The object to check for equality with this instance.
        /// </param>
        /// <returns>
        /// true if '<paramref name="extObj"/>' is a sound Point object and they are equal.
        /// </returns>
        public override bool Equals(object extObj)
        {
			// Anything that is not a Point, including null, is unequal.
			Point pt = extObj as Point;
            return pt != null && Equals(pt);
        }

        /// <summary>
        /// This methode is called by the equal-Operator. This was implemented to simplify the
        /// code that is executed when two points are compared.
        /// </summary>
        /// <remarks>
        /// This method works properly when Point1 is not initialized. 
        /// </remarks>
        /// <param name="x">
        /// Left point for comparison.
        /// </param>
        /// <param name="y">
        /// Point for comparison with 'x'.
        /// </param>
        /// <returns>
        /// <c>true</c> if the values of 'x' and 'y' are equal, <c>false</c> otherwise.
        /// </returns>
        public static bool operator ==(Point x, Point y)
        {
            // The object casts compare references. Using == on Point here would call this operator
            // again and recurse.
            if ((object)x == null)
            {
                if ((object)y == null)
                {
                    return true;
                }
                return false;
            }
            // Two nulls are equal and one null is not. Different runtime types are never equal.
            if ((object)y == null ||
                x.GetType() != y.GetType())
            {
                return false;
            }
            return x.Equals(y);
        }

        /// <summary>
        /// This method is called by the unequal-Operator. This was implemented to simplify the
        /// code that is executed when two vectors are compaired.
        /// </summary>
        /// <remarks>
        /// This method works properly when Point1 is not initialized. 
        /// </remarks>
        /// <param name="x">
        /// Left vector for comparison.
        /// </param>
        /// <param name="y">
        /// Vector for comparison with 'x'.
        /// </param>
        /// <returns>
        /// <c>true</c> if the values of 'x' and 'y' are unequal, <c>false</c> otherwise.
        /// </returns>
        public static bool operator !=(Point x, Point y)
        {
            // Defined through ==, so the two operators always agree.
            return !(x == y);
        }

    }
}
