/*
 * Holds a 16-bit unsigned value built from a low and a high byte, with per-bit access, byte
 * splitting and implicit conversion to ushort or short. The low byte comes first both in the
 * constructor and in Data. Data serializes the value as two hexBinary bytes, while val is marked
 * XmlIgnore.
 */
using System;

using System.Xml.Serialization;

using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Utils.SysSIL.Portable
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct WORD
    {
        [XmlIgnore]
        private ushort val;
        public WORD(byte extLoByte, byte extHiByte)
        {
            // Low 0x34 and high 0x12 give 0x1234.
            val = (ushort) ((extLoByte) | (extHiByte << 8));
        }

        public static byte LOBYTE(ushort extVal)
        {
            return (byte) (extVal & 0xff);
        }
        public static byte HIBYTE(ushort extVal)
        {
            return (byte) ((extVal >> 8) & 0xff);
        }

        public static implicit operator ushort(WORD extWORD)
        {
            return extWORD.val;
        }

        public static implicit operator short(WORD extWORD)
        {
            // The unchecked cast turns values above 0x7FFF negative, so 0xFFFF gives -1.
            return (short)extWORD.val;
        }

        public Boolean this[byte extBitIndex]
        {
            get
            {
                if ((extBitIndex >= 0) && (extBitIndex < 16))
                {
                    // Uses the same set-bit test as BYTE: ORing the mask leaves val unchanged only
                    // when the bit is already set.
                    if ((val | (1 << extBitIndex)) == val)
                        return true;
                    return false;

                }

                throw new ArgumentOutOfRangeException();
            }
            set
            {
                if (value == true)
                    val = (ushort) (val | (1 << extBitIndex));
                else
                    val = (ushort) (val & ~(1 << extBitIndex));
            }
        }

        public System.String ToString(string extFormatString)
        {
            // extFormatString is a composite format with a {0} placeholder such as "{0:X4}",
            // unlike DWORD.ToString(string).
            return String.Format(extFormatString, val);
        }

        public override System.String ToString()
        {
            return String.Format("{0:X4}", val);
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Byte[] Data
        {
            // LOBYTE and HIBYTE take this through the implicit ushort conversion.
            get { return new Byte[] { LOBYTE(this), HIBYTE(this) }; }
            set
            {
                const int dataLength = 2;
                // Anything other than exactly two bytes, null included, throws
                // ArgumentOutOfRangeException.
                if (value != null && value.Length == dataLength)
                {
                    val = new WORD(value[0], value[1]).val;
                    return;
                }
                throw new ArgumentOutOfRangeException("value", "WORD data has to be " + dataLength.ToString() + " bytes long");
            }
        }

    }
}
