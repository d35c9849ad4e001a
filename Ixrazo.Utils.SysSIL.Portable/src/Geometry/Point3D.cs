using System;

namespace Ixrazo.Utils.SysSIL.Portable.Geometry
{
    /// <summary>
    /// Class for 3D Point in Geometry with derived properties X and Y 
    /// </summary>
    public class Point3D : Point
    {

        /// <summary>
        /// Heis
        /// </summary>
        private double _z;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Point3D()
        {
        }

        /// <summary>
        /// Constructor of Point with given coordinates
        /// </summary>
        /// <param name="extX">
        /// X coordinate
        /// </param>
        /// <param name="extY">
        /// Y coordinate
        /// </param>
        /// <param name="extZ">
        /// Heis
        /// </param>
        public Point3D(double extX, double extY, double extZ)
        {
            X = extX;
            Y = extY;
            Z = extZ;
        }

		/// <summary>
		/// Heis
		/// </summary>
		public virtual double Z
		{
			get { return _z; }

			set { _z = value; }
		}
		
		/// <summary>
        /// Checks that '<paramref name="extObj"/>' is a valid instance of a <see cref="Point3D"/>.
        /// 
        /// Two points are equal if the have equal x, y and z-values.
        /// </summary>
        /// <param name="extObj">
        /// The object to check for equality with this instance.
        /// </param>
        /// <returns>
        /// true if '<paramref name="extObj"/>' is a sound Point3D object and they are equal.
        /// </returns>
        public virtual bool Equals(Point3D extObj)
        {
            // Equal only when the runtime types match and X, Y and Z all compare exactly equal.
            if (extObj == null ||
                GetType() != extObj.GetType())
            {
                return false;
            }
            if (extObj.X == X &&
                extObj.Y == Y &&
                extObj.Z == Z)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks that '<paramref name="extObj"/>' is a valid instance of a <see cref="Point3D"/>.
        /// 
        /// Two points are equal if the have equal x, y and z-values.
        /// </summary>
        /// <param name="extObj">
        /// The object to check for equality with this instance.
        /// </param>
        /// <returns>
        /// true if '<paramref name="extObj"/>' is a sound Point3D object and they are equal.
        /// </returns>
        public override bool Equals(object extObj)
        {
			// A plain Point, or null, is never equal to a Point3D here.
			Point3D pt = extObj as Point3D;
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
        public static bool operator ==(Point3D x, Point3D y)
        {
            // The object casts keep the null checks from recursing into this operator. This
            // overload is chosen only when both operands are typed as Point3D; otherwise the Point
            // operator applies.
            if ((object)x == null)
            {
                if ((object)y == null)
                {
                    return true;
                }
                return false;
            }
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
        public static bool operator !=(Point3D x, Point3D y)
        {
            // Kept as the exact negation of the Point3D ==.
            return !(x == y);
        }

    }
}
