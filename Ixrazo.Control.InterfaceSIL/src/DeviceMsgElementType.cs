namespace Ixrazo.Control.InterfaceSIL
{
    /// <summary>
    /// 
    /// Enumerace DeviceMsgElementType definuje typ elementu zpravy pro MsgDevice rozsireni.
    /// 
    /// </summary>
    public enum DeviceMsgElementType : short
    {
        /// <summary>
        /// 
        /// Binarni vstup.
        /// 
        /// </summary>
        BINARY_INPUT = 1
    }
}
