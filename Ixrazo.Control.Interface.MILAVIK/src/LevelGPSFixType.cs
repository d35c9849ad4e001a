/*
 * Byte-backed GPS fix kinds exposed through a data contract, where 0 means INVALID.
 */
using System.Runtime.Serialization;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// GPS Fix Typ
    /// </summary>
    [DataContract]
    public enum LevelGPSFixType : byte
    {
        /// <summary>
        /// A member without [EnumMember] cannot be serialized by the data contract serializer.
        /// </summary>
        [EnumMember]
        INVALID = 0,
        [EnumMember]
        VALID_GENERAL = 1,
        [EnumMember]
        FIX_2D = 2,
        [EnumMember]
        FIX_3D = 3
    }
}
