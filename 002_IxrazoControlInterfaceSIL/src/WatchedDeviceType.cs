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
        ACU40_KKM_EGTS,
        ACU40_Universal_EGTS,
        ACU40_Universal_NDTP,
        ACUConectis_A,
        ACUConectis_B,
        ACUConectis_T,
        ATM1000,
        AVLSender,
        AVLTransmitter,
        BaseStation,
        DestinationDevice,
        ET12U,
        ETLOC_50,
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
        // Other names the code uses for the members above.
        CYTEDOR = Cytedor,
        CrystalPC = LevelGC_072,
        Eurotac = Cytedor,
        Estorm = Cytedor,
        HexagonBlock = Universal,
        KKM = KKMicro,
        LEVEL = LevelGC_072,
        Level = LevelGC_072,
        SGEM_CYTEDOR = Cytedor,
        SXL = SXMxx,
        SXM = SXMxx,
        SXM4x = SXMxx,
        SXM710 = SXMxx,
        Sxm = SXMxx,
        UNIVERSAL = Universal,
        level = LevelGC_072,
        Symbian = SXMxx,
        Galileo = LevelGC_072,
        // The map track item factory's names of the SXM, Level, Cytedor and Universal (GPS) types.
        Rec_typ_154 = SXMxx,
        Galt_MiniFlex_xt = LevelGC_072,
        ET_ETITAN4_CZ = Cytedor,
        Galt_MultiFlex_jt_GPS = Universal,
        // The extended-config dialog chooser's names of the Level, SXM, Cytedor and Universal types.
        ETL = LevelGC_072,
        SXNB = SXMxx,
        ETLA = Cytedor,
        ETLU = Universal,
        // The rides book's names of the Level type (its map reads Box states as Level states).
        Box = LevelGC_072,
        LevelWatchedDevice = LevelGC_072,
    }
}
