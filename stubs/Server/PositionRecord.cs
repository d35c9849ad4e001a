// Stand-in for a row of the server's position archive: one GPS fix of a vehicle, with its inputs,
// engine RPM and country where the data gives them. Kept this small in the data file; the
// operations that read the archive turn it into the device type's WatchedDeviceStateArchive.
using System;

namespace Ixrazo.Server.StandIn
{
    public sealed class PositionRecord
    {
        public Guid DeviceID { get; set; }

        /// <summary>Time of the fix, UTC.</summary>
        public DateTime TimeGMT { get; set; }

        /// <summary>Latitude in milliseconds of arc (as the device states hold it).</summary>
        public int LatitudeMs { get; set; }

        /// <summary>Longitude in milliseconds of arc.</summary>
        public int LongitudeMs { get; set; }

        public short SpeedKmH { get; set; }

        public short Azimuth { get; set; }

        public bool IgnitionOn { get; set; }

        /// <summary>The other inputs (2-6) active at the fix; an input set as an engine counter counts while active.</summary>
        public int[] ActiveInputs { get; set; }

        /// <summary>The engine's RPM read from the CAN bus, if the vehicle reports it.</summary>
        public short? EngineRPM { get; set; }

        /// <summary>The country of the fix (ISO code); none: the vehicle's home country.</summary>
        public string CountryCode { get; set; }
    }
}
