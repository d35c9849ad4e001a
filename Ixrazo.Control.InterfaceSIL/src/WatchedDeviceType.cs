namespace Ixrazo.Control.InterfaceSIL
{
    public enum WatchedDeviceType : byte
    {
        /// <summary>
        /// Implicit values from 0, with UNDEFINED at 0; reordering changes every stored device
        /// code.
        /// </summary>
        UNDEFINED,

        SXMxx,

        LevelGC_072,

        Cytedor,

        KKMicro,

        TeltonikaFM1110,

        ETLOC50,

        TeltonikaBeacon,
        // Names used by the newer code, numbered after the existing members.
        ACU40_Universal_NDTP,
        ATM1000,
        AVLSender,
        AVLTransmitter,
        BaseStation,
        DestinationDevice,
        ET12U,
        Ec,
        EtsTachometer,
        FLS,
        FUTURE2,
        FUTURE3,
        Galt_MultiFlex_jt_RudimentarGPS,
        Glonass,
        Glonass_L70_MTK,
        Gsm,
        ITSAssistant,
        KeyReceiverUnit,
        Level13,
        LevelTrackerDevice,
        Level_GT06,
        LogPlayer,
        Lxx,
        MILAVIK,
        MOTOROLA_SPECTRA,
        Profit,
        Recorder,
        SLB,
        ServiceStick,
        SilOBDon,
        TELTONIKA,
        TELTONIKA_FM1XXX,
        TELTONIKA_FMBXXX,
        TELTONIKA_FMXXXX,
        TeltonikaFM1000,
        Temperature,
        Tracker,
        Universal,
        Universal20170411,
        UniversalExternalSource,
        UniversalFixed,
        UniversalLight,
        UniversalVehicle,
        VirtualRide,
        WiFiRouter,
        // Other names the code uses for Universal (the map track item factory's GPS type, the
        // extended-config dialog chooser's Universal).
        HexagonBlock = Universal,
        UNIVERSAL = Universal,
        Galt_MultiFlex_jt_GPS = Universal,
        ETLU = Universal,
    }
}
