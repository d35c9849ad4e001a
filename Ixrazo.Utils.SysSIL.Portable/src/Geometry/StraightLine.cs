using System.Linq;

namespace Ixrazo.Utils.SysSIL.Portable.Geometry
{
    /// <summary>
    /// Straight kinematic let 
    /// </summary>
    public class StraightLine
    {
        /// <summary>
        /// Parameter A from kinematic let equation [Ax + By + C = 0]
        /// </summary>
        private double _a;

        /// <summary>
        /// Parameter B from kinematic let equation [Ax + By + C = 0]
        /// </summary>
        private double _b;

        /// <summary>
        /// Parameter C from kinematic let equation [Ax + By + C = 0]
        /// </summary>
        private double _c;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public StraightLine()
        {
        }

        /// <summary>
        /// Constructor with given parameter for kinematic let equation [Ax + By + C = 0]
        /// </summary>
        /// <param name="extA">
        /// Parameter A from kinematic let equation [Ax + By + C = 0]
        /// </param>
        /// <param name="extB">
        /// Parameter B from kinematic let equation [Ax + By + C = 0]
        /// </param>
        /// <param name="extC">
        /// Parameter C from kinematic let equation [Ax + By + C = 0]
        /// </param>
        public StraightLine(double extA, double extB, double extC)
        {
            // Values are stored as given. Call IsValid before relying on them as a line.
            A = extA;
            B = extB;
            C = extC;
        }

        /// <summary>
        /// Parameter A from kinematic let equation [Ax + By + C = 0]
        /// </summary>
        public virtual double A
        {
            get { return _a; }
            set { _a = value; }
        }

        /// <summary>
        /// Parameter B from kinematic let equation [Ax + By + C = 0]
        /// </summary>
        public virtual double B
        {
            get { return _b; }
            set { _b = value; }
        }

        /// <summary>
        /// Parameter C from kinematic let equation [Ax + By + C = 0]
        /// </summary>
        public virtual double C
        {
            get { return _c; }
            set { _c = value; }
        }

        /// <summary>
        /// Return true if object is valid for defined kinematic let
        /// </summary>
        /// <returns>
        /// True if object is valid for defined kinematic let
        /// </returns>
        public virtual bool IsValid()
        {
            // A line needs A or B away from zero; if both are within MIN_DIFFERENCE of zero
            // there is no line, whatever C is. A default-constructed line has A = B = 0 and so
            // is invalid.
            if ((A > -GeometryRoutines.MIN_DIFFERENCE) && (A < GeometryRoutines.MIN_DIFFERENCE) &&
                (B > -GeometryRoutines.MIN_DIFFERENCE) && (B < GeometryRoutines.MIN_DIFFERENCE))
            {
                return false;
            }

            return true;
        }
    }
}
