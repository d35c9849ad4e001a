namespace Ixrazo.Utils.SysSIL.Portable.Geometry
{
    /// <summary>
    /// Class for Quadrilateral. Contain the four angles and kinematic lets, in which this angles are cross
    /// </summary>
    public class Quadrilateral
    {

        /// <summary>
        /// First angle of Quadrilateral
        /// </summary>
        private Point _point1;

        /// <summary>
        /// Second angle of Quadrilateral
        /// </summary>
        private Point _point2;

        /// <summary>
        /// Third angle of Quadrilateral
        /// </summary>
        private Point _point3;

        /// <summary>
        /// Fourth angle of Quadrilateral
        /// </summary>
        private Point _point4;

        /// <summary>
        /// First kinematic let. Kinematic let between first and second angles
        /// </summary>
        private StraightLine _straightLine1_2;

        /// <summary>
        /// Second kinematic let. Kinematic let between second and third angles
        /// </summary>
        private StraightLine _straightLine2_3;

        /// <summary>
        /// Third kinematic let. Kinematic let between third and fourth angles
        /// </summary>
        private StraightLine _straightLine3_4;

        /// <summary>
        /// Fourth kinematic let. Kinematic let between fourth and first angles
        /// </summary>
        private StraightLine _straightLine4_1;


        /// <summary>
        /// Default class constructor
        /// </summary>
        public Quadrilateral()
        {
        }

        /// <summary>
        /// Constructor with given parameter for four angles and four kinematic lets
        /// </summary>
        /// <param name="extPoint1">
        /// Value for first angle of Quadrilateral
        /// </param>
        /// <param name="extPoint2">
        /// Value for second angle of Quadrilateral
        /// </param>
        /// <param name="extPoint3">
        /// Value for third angle of Quadrilateral
        /// </param>
        /// <param name="extPoint4">
        /// Value for *fourth* angle of Quadrilateral
        /// </param>
        /// <param name="extStraightLine1_2">
        /// Value for first kinematic let. Kinematic let between first and second angles
        /// </param>
        /// <param name="extStraightLine2_3">
        /// Value for second kinematic let. Kinematic let between second and third angles
        /// </param>
        /// <param name="extStraightLine3_4">
        /// Value for third kinematic let. Kinematic let between third and fourth angles
        /// </param>
        /// <param name="extStraightLine4_1">
        /// Value for fourth kinematic let. Kinematic let between fourth and first angles
        /// </param>
        public Quadrilateral(
            Point extPoint1, Point extPoint2, Point extPoint3, Point extPoint4,
            StraightLine extStraightLine1_2, StraightLine extStraightLine2_3, StraightLine extStraightLine3_4,
            StraightLine extStraightLine4_1)
        {
            // Stores corners and edges as given, with no check that each edge passes through its
            // corners. CreateQuadrilateral derives the edges from the corners.
            Point1 = extPoint1;
            Point2 = extPoint2;
            Point3 = extPoint3;
            Point4 = extPoint4;
            StraightLine1_2 = extStraightLine1_2;
            StraightLine2_3 = extStraightLine2_3;
            StraightLine3_4 = extStraightLine3_4;
            StraightLine4_1 = extStraightLine4_1;
        }

        /// <summary>
        /// First angle of Quadrilateral
        /// </summary>
        public virtual Point Point1
        {
            get
            {
                // A corner that was never set, or was set to null, is replaced on first read by a
                // new Point at (0,0) and kept. So this getter never returns null, and reading it
                // can change the stored state.
                if (_point1 == null)
                {
                    _point1 = new Point();
                }
                return _point1;
            }

            set { _point1 = value; }
        }

        /// <summary>
        /// Second angle of Quadrilateral
        /// </summary>
        public virtual Point Point2
        {
            get
            {
                // Same lazy default as Point1.
                if (_point2 == null)
                {
                    _point2 = new Point();
                }
                return _point2;
            }

            set { _point2 = value; }
        }

        /// <summary>
        /// Third angle of Quadrilateral
        /// </summary>
        public virtual Point Point3
        {
            get
            {
                // Same lazy default as Point1.
                if (_point3 == null)
                {
                    _point3 = new Point();
                }
                return _point3;
            }

            set { _point3 = value; }
        }

        /// <summary>
        /// Fourth angle of Quadrilateral
        /// </summary>
        public virtual Point Point4
        {
            get
            {
                // Same lazy default as Point1.
                if (_point4 == null)
                {
                    _point4 = new Point();
                }
                return _point4;
            }

            set { _point4 = value; }
        }

        /// <summary>
        /// First kinematic let. Kinematic let between first and second angles
        /// </summary>
        public virtual StraightLine StraightLine1_2
        {
            get
            {
                // An unset edge becomes a new StraightLine with A = B = 0. That line fails
                // IsValid, so GetCrossPoint returns null for it.
                if (_straightLine1_2 == null)
                {
                    _straightLine1_2 = new StraightLine();
                }
                return _straightLine1_2;
            }

            set { _straightLine1_2 = value; }
        }

        /// <summary>
        /// Second kinematic let. Kinematic let between second and third angles
        /// </summary>
        public virtual StraightLine StraightLine2_3
        {
            get
            {
                // Same lazy default as StraightLine1_2.
                if (_straightLine2_3 == null)
                {
                    _straightLine2_3 = new StraightLine();
                }
                return _straightLine2_3;
            }

            set { _straightLine2_3 = value; }
        }

        /// <summary>
        /// Third kinematic let. Kinematic let between third and fourth angles
        /// </summary>
        public virtual StraightLine StraightLine3_4
        {
            get
            {
                // Same lazy default as StraightLine1_2.
                if (_straightLine3_4 == null)
                {
                    _straightLine3_4 = new StraightLine();
                }
                return _straightLine3_4;
            }

            set { _straightLine3_4 = value; }
        }

        /// <summary>
        /// Fourth kinematic let. Kinematic let between fourth and first angles
        /// </summary>
        public virtual StraightLine StraightLine4_1
        {
            get
            {
                // Same lazy default as StraightLine1_2.
                if (_straightLine4_1 == null)
                {
                    _straightLine4_1 = new StraightLine();
                }
                return _straightLine4_1;
            }

            set { _straightLine4_1 = value; }
        }
    }
}
