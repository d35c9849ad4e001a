namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Type of packet defined in Level protocol <see href="LevelProtocol.pdf">specification</see>
    /// </summary>
    public enum LevelDevicePacketType : byte
    {
        /// <summary>
        /// ANSWER (160)
        /// </summary>
        ANSWER = 160,

        /// <summary>
        /// EVENT (192)
        /// </summary>
        EVENT = 192,

        /// <summary>
        /// REQUEST (128)
        /// </summary>
        REQUEST = 128
    }
}
