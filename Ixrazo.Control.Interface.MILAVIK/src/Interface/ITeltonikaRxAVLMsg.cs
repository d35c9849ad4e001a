/*
 * Defines a message shape that holds an IMEI, a collection of records and a codec ID, plus a UDP
 * variant that adds two packet IDs and a packet type. Both enums use byte storage, so each value
 * fits in one byte.
 */
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
    public interface ITeltonikaRxAVLMsg
    {
        long IMEI { get; set; }
        ICollection<TeltonikaBasicAvlRecord> Records { get; set; }
        TeltonikaCodecID CodecID { get; set; }
    }

    public interface ITeltonikaRxAVL_UDP_Msg : ITeltonikaRxAVLMsg
    {
        byte AVLPacketID { get; set; }
        short UDPPacketID { get; set; }
        TeltonikaUDPPacketType UDPPacketType { get; set; }
    }

    public enum TeltonikaCodecID : byte
    {
        Codec08 = 8,
        Codec8Eextended = 142,
    }

    // UDP packet types:
    public enum TeltonikaUDPPacketType : byte
    {
        DATA_ACK_REQ = 0x00,
        DATA_NOT_ACK_REQ = 0x01,
        ACK = 0x02,
    }
}
