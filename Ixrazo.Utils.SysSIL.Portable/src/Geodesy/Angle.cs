/*
 * Wraps a degree value in an immutable struct that compares, hashes and prints by that value
 * alone, converts to radians on demand, and is built implicitly from any double, so 45.0 can be
 * passed where an Angle is asked for.
 */
using System;
using System.Globalization;

namespace Ixrazo.Utils.SysSIL.Portable.Geodesy
{
    /// <summary>
    /// An angle in degrees. A double converts to it implicitly, so degrees can be passed wherever
    /// an Angle is asked for.
    /// </summary>
    public struct Angle : IComparable<Angle>
    {
        /// <summary>
        /// Zero degrees.
        /// </summary>
        public static readonly Angle Zero = new Angle(0);

        private readonly double mDegrees;

        public Angle(double degrees)
        {
            mDegrees = degrees;
        }

        public double Degrees
        {
            get { return mDegrees; }
        }

        public double Radians
        {
            // Converts on each read, with nothing cached: 180 degrees gives Math.PI and 90 gives
            // Math.PI / 2.
            get { return mDegrees * Math.PI / 180; }
        }

        public Angle Abs()
        {
            // Keeps the magnitude only, so -30 degrees becomes 30; no wrapping into 0..360 is
            // done.
            return new Angle(Math.Abs(mDegrees));
        }

        public int CompareTo(Angle other)
        {
            return mDegrees.CompareTo(other.mDegrees);
        }

        public override int GetHashCode()
        {
            return mDegrees.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is Angle && ((Angle)obj).mDegrees == mDegrees;
        }

        public override string ToString()
        {
            // The invariant culture keeps the decimal point a dot, so 12.5 prints as "12.5" even
            // where the current culture writes a comma.
            return mDegrees.ToString(CultureInfo.InvariantCulture);
        }

        public static implicit operator Angle(double degrees)
        {
            return new Angle(degrees);
        }

        public static bool operator ==(Angle lhs, Angle rhs) { return lhs.mDegrees == rhs.mDegrees; }
        public static bool operator !=(Angle lhs, Angle rhs) { return lhs.mDegrees != rhs.mDegrees; }
        public static bool operator <(Angle lhs, Angle rhs) { return lhs.mDegrees < rhs.mDegrees; }
        public static bool operator >(Angle lhs, Angle rhs) { return lhs.mDegrees > rhs.mDegrees; }
        public static bool operator <=(Angle lhs, Angle rhs) { return lhs.mDegrees <= rhs.mDegrees; }
        public static bool operator >=(Angle lhs, Angle rhs) { return lhs.mDegrees >= rhs.mDegrees; }
    }
}
