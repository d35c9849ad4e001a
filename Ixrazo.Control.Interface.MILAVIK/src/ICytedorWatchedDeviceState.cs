using System;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Cytedor unit state, with coordinates in milliseconds of arc; null values mean no fix has
    /// been received yet.
    /// </summary>
    public interface ICytedorWatchedDeviceState : IWatchedDeviceState, ISearchKeywordsSupport
    {
        /// <summary>
        /// Čas zprávy
        /// </summary>
        DateTime MsgTime { get; set; }

        /// <summary>
        /// Alarm
        /// </summary>
        bool Alarm { get; set; }

        /// <summary>
        /// Nastavení vstupu 1
        /// </summary>
        bool In1Active { get; set; }

        /// <summary>
        /// Nastavení vstupu 2
        /// </summary>
        bool In2Active { get; set; }

        /// <summary>
        /// Nastavení vstupu 3
        /// </summary>
        bool In3Active { get; set; }

        /// <summary>
        /// Nastavení výstupu 1
        /// </summary>
        bool Out1Active { get; set; }

        /// <summary>
        /// Doba periodického odesílání reportu
        /// </summary>
        TimeSpan AutoMsgPeriod { get; set; }

        /// <summary>
        /// Doba periodického odesílání reportu v alarmu
        /// </summary>
        TimeSpan AlarmMsgPeriod { get; set; }

        /// <summary>
        /// Zda jednotka má platnou pozici
        /// </summary>
        bool IsPosition { get; set; }

        /// <summary>
        /// Je nastaveno GPS
        /// </summary>
        bool GPSAccess { get; set; }

        /// <summary>
        /// Čas z GPS
        /// </summary>
        DateTime? GPSTime { get; set; }

        /// <summary>
        /// Zeměpisná šířka v ms
        /// </summary>
        int? LatitudeMs { get; set; }

        /// <summary>
        /// Zeměpisná délka v ms
        /// </summary>
        int? LongitudeMs { get; set; }

        /// <summary>
        /// Rychlost v km/h
        /// </summary>
        short? SpeedKmH { get; set; }

        /// <summary>
        /// Azimut
        /// </summary>
        short? Azimuth { get; set; }

        /// <summary>
        /// Nastavení místa
        /// </summary>
        string PlaceName { get; set; }       
    }
}
