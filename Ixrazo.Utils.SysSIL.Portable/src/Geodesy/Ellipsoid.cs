/*
 * Describes a reference ellipsoid by semi-major axis, semi-minor axis, flattening and inverse
 * flattening. Instances are built only through two factories, each of which derives the missing
 * pair so the four fields stay consistent. The predefined instances are static readonly fields
 * created from fixed axis and flattening values.
 */
namespace Ixrazo.Utils.SysSIL.Portable.Geodesy {
	public struct Ellipsoid 
	{
        public static readonly Ellipsoid WGS84 = FromAAndInverseF(6378137, 298.257223563);
        public static readonly Ellipsoid GRS80 = FromAAndInverseF(6378137, 298.257222101);
        public static readonly Ellipsoid GRS67 = FromAAndInverseF(6378160, 298.25);
        public static readonly Ellipsoid ANS = FromAAndInverseF(6378160, 298.25);
        public static readonly Ellipsoid WGS72 = FromAAndInverseF(6378135, 298.260);

        public static readonly Ellipsoid Clarke1858 = FromAAndInverseF(6378293.645, 294.26);
        public static readonly Ellipsoid Clarke1880 = FromAAndInverseF(6378249.145, 293.465);

        public static readonly Ellipsoid Sphere = FromAAndF(6371000, 0);

        readonly double mSemiMajorAxis;
        readonly double mSemiMinorAxis;
        readonly double mFlattening;
        readonly double mInverseFlattening;

        /// <summary>
        /// Private, so callers go through the factories; a default(Ellipsoid) still has all four
        /// fields zero.
        /// </summary>
        private Ellipsoid(double semiMajor, double semiMinor, double flattening, double inverseFlattening) {
            this.mSemiMajorAxis = semiMajor;
			this.mSemiMinorAxis = semiMinor;
			this.mFlattening = flattening;
            this.mInverseFlattening = inverseFlattening;
		}

		public static Ellipsoid FromAAndInverseF(double semiMajor, double inverseFlattening) 
		{
            double flattening = 1 / inverseFlattening;
            // The semi-minor axis is b = (1 - f) × a. For WGS84, f = 1 / 298.257223563 ≈
            // 0.0033528, giving b ≈ 6,356,752.3 in the unit of a.
            double semiMinor = (1 - flattening) * semiMajor;
            return new Ellipsoid(semiMajor, semiMinor, flattening, inverseFlattening);
		}

        public static Ellipsoid FromAAndF(double semiMajor, double flattening) 
        {
            // A flattening of 0, as for Sphere, gives positive infinity in double arithmetic
            // rather than an exception, and the semi-minor axis then equals the semi-major one.
            double inverseFlattening = 1 / flattening;
            double semiMinor = (1 - flattening) * semiMajor;
            return new Ellipsoid(semiMajor, semiMinor, flattening, inverseFlattening);
		}

		public double SemiMajorAxis {
			get {return this.mSemiMajorAxis;}
		}

		public double SemiMinorAxis {
			get {return this.mSemiMinorAxis;}
		}

		public double Flattening {
			get {return this.mFlattening;}
		}

		public double InverseFlattening {
			get {return this.mInverseFlattening;}
		}
    }
}
