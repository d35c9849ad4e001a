/*
 * A single route point with three double coordinates and no locking or validation.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Properties of a point in a defined route
    /// </summary>
    public class GuardedRoutePoint
    {
        private double _x;
        private double _y;
        private double _z;

        /// <summary>
        /// Leaves X, Y and Z at 0.
        /// </summary>
        public GuardedRoutePoint ()
        {
        }

        public GuardedRoutePoint (double extX, double extY, double extZ)
        {
            // Assigns through the virtual properties, so a derived override of X, Y or Z runs here
            // before the derived constructor body.
            X = extX;
            Y = extY;
            Z = extZ;
        }

        public virtual double X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        public virtual double Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        public virtual double Z
        {
            get
            {
                return _z;
            }
            set
            {
                _z = value;
            }
        }
    }
}
