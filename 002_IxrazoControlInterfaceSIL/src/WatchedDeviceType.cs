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

        TeltonikaBeacon
    }
}
