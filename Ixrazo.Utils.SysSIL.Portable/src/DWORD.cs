/*
 * Holds a 32-bit unsigned value with little-endian byte access, word splitting, a byte-order swap,
 * and bitwise operators that return new DWORD values. Byte 0 is the least significant byte in the
 * four-byte constructor, the indexer and Data, so reading Data and writing it back yields the same
 * value. Serialization goes through Data, which carries the four bytes as hexBinary, while val
 * itself is marked XmlIgnore. Implicit conversions let a DWORD stand where UInt32, Int32 or Int16
 * is expected.
 */
using System;

using System.Xml.Serialization;

namespace Ixrazo.Utils.SysSIL.Portable
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct DWORD
    {
        [XmlIgnore]
        private UInt32 val;

        public DWORD(UInt32 extValue)
        {
            val = extValue;
        }

        public DWORD(Byte extByte0, Byte extByte1, Byte extByte2, Byte extByte3)
        {
            // Bytes 0x44, 0x33, 0x22, 0x11 give 0x11223344.
            val = (extByte0 | ((uint) extByte1 << 8) | ((uint) extByte2 << 16) | ((uint) extByte3 << 24));
        }

        public static Int16 LOWORD(DWORD extDWORD)
        {
            // The masked DWORD converts through the implicit Int16 operator, so a low word of
            // 0xFFFF comes back as -1, unlike the UInt16 overloads.
            return (Int16)(extDWORD & 0xffff);
        }

        public static UInt16 LOWORD(UInt32 extDWORD)
        {
            return (UInt16)(extDWORD & 0xffff);
        }

        public static UInt16 LOWORD(Int32 extDWORD)
        {
            return (UInt16)(extDWORD & 0xffff);
        }

        public static Int16 HIWORD(DWORD extDWORD)
        {
            return (Int16)((extDWORD >> 16) & 0xffff);
        }

        public static UInt16 HIWORD(UInt32 extDWORD)
        {
            return (UInt16)((extDWORD >> 16) & 0xffff);
        }
        public static UInt16 HIWORD(Int32 extDWORD)
        {
            // The mask drops the sign bits that the arithmetic shift of a negative Int32 brings
            // in; -1 gives 0xFFFF.
            return (UInt16)((extDWORD >> 16) & 0xffff);
        }

        public Byte this[Byte extByteIndex]
        {
            get
            {
                if ((extByteIndex >= 0) && (extByteIndex < 4))
                    return (Byte) (val >> (extByteIndex*8));

                throw new ArgumentOutOfRangeException();
            }
            set
            {
                if ((extByteIndex >= 0) && (extByteIndex < 4))
                {
                    // The target byte is cleared before the OR so that old bits do not mix with
                    // the new ones; setting index 1 of 0x11223344 to 0xAA gives 0x1122AA44.
                    val &= (uint)~(0xff << (extByteIndex * 8));
                    val |= (uint) value << (extByteIndex*8);
                }
                else
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static implicit operator UInt32(DWORD extDWORD)
        {
            return extDWORD.val;
        }

        public static implicit operator Int32(DWORD extDWORD)
        {
            // Values above Int32.MaxValue become negative numbers in an unchecked context; the
            // Int16 operator below keeps only the low 16 bits.
            return (Int32)extDWORD.val;
        }

        public static implicit operator Int16(DWORD extDWORD)
        {
            return (Int16)extDWORD.val;
        }

        /// <summary>
        /// Reverses the byte order, so 0x11223344 becomes 0x44332211.
        /// </summary>
        public static DWORD SWAP_BYTES(DWORD extDWORD)
        {
            uint tmp;

            // Get byte 3 bits swapped into position of byte 0
            tmp = ((extDWORD.val  >> 24) & 0xff);   

            // Get byte 2 bits swapped into position of byte 1
            tmp |= ((extDWORD.val >> 8) & 0xff00);   

            // Get byte 1 bits swapped into position of byte 2
            tmp |= ((extDWORD.val  << 8) & 0xff0000);   

            // Get byte 0 bits swapped into position of byte 3
            tmp |= (uint)(((extDWORD << 24) & 0xff000000));   

            // Return complete 32 bit result.

            return new DWORD(){val = tmp};
        }
        
        public static DWORD operator >> (DWORD extValue,int extShiftBy)
        {
            DWORD retVal;
            retVal.val = extValue.val >> extShiftBy;
            return retVal;
        }

        public static DWORD operator << (DWORD extValue,int extShiftBy)
        {
            DWORD retVal;            
            retVal.val = extValue.val << extShiftBy;
            return retVal;
        }

        public static DWORD operator ^ (DWORD extValue1, DWORD extValue2)
        {
            DWORD retVal;            
            retVal.val = extValue1.val ^ extValue2.val;
            return retVal;
        }

        public static DWORD operator & (DWORD extValue1, DWORD extValue2)
        {
            DWORD retVal;
            retVal.val = extValue1.val & extValue2.val;
            return retVal;
        }

        public static DWORD operator & (DWORD extValue1, UInt32 extValue2)
        {
            DWORD retVal;
            retVal.val = extValue1.val & extValue2;
            return retVal;
        }

        public static DWORD operator |(DWORD extValue1, DWORD extValue2)
        {
            DWORD retVal;
            retVal.val = extValue1.val | extValue2.val;
            return retVal;
        }



        /// <summary>
        /// extFormatString is a numeric format for UInt32 such as "X8", not a composite string like
        /// the one WORD.ToString takes.
        /// </summary>
        public System.String ToString(string extFormatString)
        {
            return val.ToString(extFormatString);
        }

        public override System.String ToString()
        {
            return String.Format("{0:X8}", val);
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Byte[] Data
        {
            get { return new Byte[] { this[0], this[1], this[2], this[3] }; }
            set
            {
                const int dataLength = 4;
                // Anything other than exactly four bytes, null included, throws
                // ArgumentOutOfRangeException and leaves val unchanged.
                if (value != null && value.Length == dataLength)
                {
                    val = new DWORD(value[0], value[1],value[2],value[3]).val;
                    return;
                }
                throw new ArgumentOutOfRangeException("value", "DWORD data has to be "+ dataLength.ToString() + " bytes long");
            }
        }
    }
}
