using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// KKM unit state, where every reading is an optional wrapper so that an unknown value differs
    /// from zero.
    /// </summary>
    public interface IKKMWatchedDeviceState : IWatchedDeviceState, ISearchKeywordsSupport
    {
        /// <summary>
        /// Overall unit status block as reported by the device.
        /// </summary>
        KKMState StateInfo { get; set; }

        /// <summary>
        /// Pozice
        /// </summary>
        KKMGPSPosition Position { get; set; }

        /// <summary>
        /// Aktuální okamžitá rychlost vozu
        /// </summary>
        KKMOptionalInt32Value SpeedKmH { get; set; }

        /// <summary>
        /// Stav tachometru v km
        /// </summary>
        KKMOptionalInt32Value TachoKm { get; set; }

        /// <summary>
        /// Úroveň paliva v nádrži v procentech
        /// </summary>
        KKMOptionalInt32Value FuelTankLevelPercent { get; set; }

        /// <summary>
        /// Řidič 1
        /// </summary>
        KKMDriverID Driver1 { get; set; }

        /// <summary>
        /// Řidič 2
        /// </summary>
        KKMDriverID Driver2 { get; set; }

        /// <summary>
        /// Engine speed, filled from the KKMicroOperValueType.ENGINE_RPM reading.
        /// </summary>
        KKMOptionalDoubleValue EngineRPM { get; set; }

        /// <summary>
        /// Akutalni počet motohodin
        /// </summary>
        KKMOptionalDoubleValue EngineTimeCounterH { get; set; }

        /// <summary>
        /// Teplota chladící kapaliny
        /// </summary>
        KKMOptionalDoubleValue CoolantTemperatureCDG { get; set; }

        /// <summary>
        /// Tlak oleje v motoru
        /// </summary>
        KKMOptionalDoubleValue EngineOilPressureKPa { get; set; }

        /// <summary>
        /// Napětí baterie
        /// </summary>
        KKMOptionalDoubleValue OnBoardVoltageV { get; set; }

        /// <summary>
        /// Tlak v tlakovém okruhu vzduchotechniky
        /// </summary>
        KKMOptionalDoubleValue TankPressureKPa { get; set; }          
    }
}
