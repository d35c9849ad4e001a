/*
 * Wraps one byte as a serializable struct with per-bit access, nibble extraction and nibble
 * swapping. The private val is the only state; data-contract serialization reaches it through
 * ValueSerializationHolder, and plain code reaches it through the implicit conversion to byte. The
 * static helpers do the same nibble work on raw bytes without building a struct.
 */
using System;

using System.Xml.Serialization;

using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Utils.SysSIL.Portable
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct BYTE
    {
        private byte val;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ValueSerializationHolder
        {
            get { return val; }
            set { val = value; }
        }

        public BYTE(byte extVal)
        {
            val = extVal;
        }

        public BYTE(NIBLE extLoNible,NIBLE extHiNible)
        {
            // The low nibble fills bits 0-3 and the high nibble is shifted into bits 4-7, so lo
            // 0x3 and hi 0xA give 0xA3.
            val = (byte)(((byte)extLoNible & 0xf) | (((byte)extHiNible << 4) & 0xf0));
        }

        public Boolean this[byte extBitIndex]
        {
            get
            {
                if ((extBitIndex >= 0) && (extBitIndex < 8))
                {
                    // A bit is set when ORing its mask leaves val unchanged. For val 0x05, index 2
                    // gives 0x05 | 0x04 = 0x05, so true; index 1 gives 0x07, so false.
                    if ((val | (1 << extBitIndex)) == val)
                        return true;
                    return false;
                }

                throw new ArgumentOutOfRangeException();
            }
            set
            {
                if (value == true)
                    val = (byte)(val | (1 << extBitIndex));
                else
                    val = (byte)(val & ~(1 << extBitIndex));
            }
        }

        public BYTE LO_NIBLE 
        {
            // Returns the nibble as a BYTE in the range 0-15, not as a NIBLE.
            get { return new BYTE((byte)(val & 0xf)); }
        }

        public BYTE HI_NIBLE
        { 
            get { return new BYTE((byte)((val >> 4) & 0xf)); }
        }

        /// <summary>
        /// Swaps hi and lo nible i.e. 0xab gets 0xba
        /// </summary>
        public void SwapNibles()
        {            
            // The high nibble is saved first because the left shift discards it. For 0xab, tmpLo
            // is 0x0a, the shift leaves 0xb0 once truncated to a byte, and the OR gives 0xba.
            byte tmpLo = (byte)(val >> 4);            
            val <<= 4;
            val |= tmpLo;
        }

        /// <summary>
        /// Static. Swaps hi and lo nible i.e. 0xab gets 0xba
        /// </summary>
        /// <param name="extValue"></param>
        /// <returns></returns>
        public static byte SwapNibles(byte extValue)
        {
            byte tmpLo = (byte)(extValue >> 4);

            extValue <<= 4;
            extValue |= tmpLo;
            return extValue;
        }

        public static byte GetLO_NIBLE(byte extValue)
        {
            return (byte)(extValue & 0xf);
        }
        public static byte GetHI_NIBLE(byte extValue)
        {
            return (byte)((extValue >> 4) & 0xf);
        }

        public static implicit operator byte(BYTE extBYTE)
        {
            return extBYTE.val;
        }
    }
}
