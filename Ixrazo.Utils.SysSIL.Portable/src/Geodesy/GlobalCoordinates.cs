/*
 * Stores a latitude and longitude pair as Angle values and keeps them in canonical ranges.
 * Canonicalize runs again after construction and after either property is set. A latitude past a
 * pole is folded back, and its longitude is moved by 180 degrees.
 */
using System;
using System.Text;

namespace Ixrazo.Utils.SysSIL.Portable.Geodesy
{   
    /// <summary>
    /// Represents latitude and longitude coordinates on WGS84 ellipsoid.
    /// </summary>
    public struct GlobalCoordinates : IComparable<GlobalCoordinates>
    {   
        private Angle mLatitude;
        private Angle mLongitude;
        
        /// <summary>
        /// For example, latitude 100 folds to 80 with longitude shifted by 180, and a longitude of
        /// 190 on its own becomes -170.
        /// </summary>
        private void Canonicalize()
        {
            double lat = mLatitude.Degrees;
            double lon = mLongitude.Degrees;
            
            // Canonicalize latitude: -90 <= latitude <= 90.
            lat = (lat + 180) % 360;
            // C# % keeps the sign of the dividend, so a negative remainder is lifted by 360 before
            // shifting back.
            if (lat < 0) lat += 360;
            lat = lat - 180;
            if (lat > 90)
            {
                lat = 180 - lat;
                lon = lon + 180;
            }
            else if (lat < -90)
            {
                lat = -180 - lat;
                lon = lon + 180;
            }
            
            // Canonicalize longitude: -180 < longitude <= 180.
            lon = (lon + 180) % 360;
            // Using <= maps -180 to 180, so the upper bound is inclusive and the lower bound
            // exclusive.
            if (lon <= 0) lon += 360;
            lon -= 180;
            
            mLatitude = new Angle(lat);
            mLongitude = new Angle(lon);
        }

        /// <param name="latitude">Latitude must be within -90 and 90</param>
        /// <param name="longitude">Longitude will be canonicalized to -180 < longitude <= 180</param>
        public GlobalCoordinates(Angle latitude, Angle longitude)
        {
            mLatitude = latitude;
            mLongitude = longitude;
            Canonicalize();
        }

        /// <value>Latitude must be within -90 and 90</value>
        public Angle Latitude
        {
            get
            {
                return mLatitude;
            }
            set
            {
                mLatitude = value;
                // Setting latitude also re-canonicalizes longitude, which moves by 180 degrees if
                // the new latitude passes a pole.
                Canonicalize();
            }
        }

        /// <value>Longitude will be canonicalized to -180 < longitude <= 180</value>
        public Angle Longitude
        {
            get
            {
                return mLongitude;
            }
            set
            {
                mLongitude = value;
                Canonicalize();
            }
        }
        
        #region IComparable<GlobalCoordinates> Members

        /// <summary>
        /// Orders by longitude first and uses latitude only to break ties.
        /// </summary>
        public int CompareTo(GlobalCoordinates other)
        {
            if (mLongitude < other.mLongitude) return -1;
            if (mLongitude > other.mLongitude) return 1;
            if (mLatitude < other.mLatitude) return -1;
            if (mLatitude > other.mLatitude) return 1;
            return 0;
        }

        #endregion
                
        public override int GetHashCode()
        {
            return mLongitude.GetHashCode() * (mLatitude.GetHashCode() + 1021) * 1000033;
        }
        
        public override bool Equals(object obj)
        {
            if (!(obj is GlobalCoordinates)) return false;
            GlobalCoordinates other = (GlobalCoordinates) obj;
            // Equality is exact on both angles, with no tolerance.
            return mLongitude == other.mLongitude && mLatitude == other.mLatitude;
        }
        
        /// <summary>
        /// Return latitude and longitude with hemisphere letters, each followed by ';'.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Prints absolute values with hemisphere letters; zero counts as N and E.
            sb.Append(mLatitude.Abs().ToString());
            sb.Append(mLatitude >= Angle.Zero ? 'N' : 'S');
            sb.Append(';');
            sb.Append(mLongitude.Abs().ToString());
            sb.Append(mLongitude >= Angle.Zero ? 'E' : 'W');
            sb.Append(';');
            return sb.ToString();
        }
    }
}
