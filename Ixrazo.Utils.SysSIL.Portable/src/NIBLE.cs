/*
 * Holds a four-bit value in the low bits of a byte, with bit access for indices 0-3, bit-order
 * reversal and implicit conversion back to byte. Data-contract serialization reads and writes val
 * through ValueSerializationHolder.
 */
using System;

namespace Ixrazo.Utils.SysSIL.Portable
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public struct NIBLE
    {
        private byte val;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ValueSerializationHolder
        {
            get {return val; }
            set {val = value; }
        }
        public NIBLE(byte extVal)
        {
            // Only the low four bits are kept, so 0xA7 becomes 0x7.
            val = (byte)(extVal & 0xf);
        }

        public Boolean this[byte extBitIndex]
        {
            get
            {
                if ((extBitIndex >= 0) && (extBitIndex < 4))
                {
                    if ((val | (1 << extBitIndex)) == val)
                        return true;
                    return false;
                }

                throw new ArgumentOutOfRangeException();
            }
            set
            {
                if ((extBitIndex >= 0) && (extBitIndex < 4))
                {
                    if (value == true)
                        val = (byte)(val | (1 << extBitIndex));
                    else
                        val = (byte)(val & ~(1 << extBitIndex));
                }
                else
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reverses the bit order, with bit 3 moving to bit 0 and so on, so 0b0001 becomes 0b1000
        /// and 0b0110 stays the same. Bits are read from this and written to the copy, so no bit is
        /// overwritten before it is read.
        /// </summary>
        public void SwapBites()
        {
            NIBLE tmp = new NIBLE(val);
            tmp[0] = this[3];
            tmp[1] = this[2];
            tmp[2] = this[1];
            tmp[3] = this[0];
            val = tmp.val;
        }

        public static implicit operator byte(NIBLE extBYTE)
        {
            return extBYTE.val;
        }
    }
}
