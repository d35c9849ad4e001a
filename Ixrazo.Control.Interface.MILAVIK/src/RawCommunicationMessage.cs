/*
 * Carries one raw message payload and the medium it travels over, and formats both for logging;
 * the SMS and IP message types derive from it. The bytes are kept in a ThreadSafeCollection and
 * handed out as an array through Data. Medium is a plain field that is read and written without
 * locking.
 */
using System;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL.Portable.Collections;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RawCommunicationMessage : BusinessObjectBase
    {
        private CommunicationMedium medium;
        /// <summary>
        /// Stays null after the parameterless constructor until Data is assigned, so Data's getter
        /// returns null on an object built that way.
        /// </summary>
        private ThreadSafeCollection<byte> _data;

        public RawCommunicationMessage()
            : base()
        {
        }

        public RawCommunicationMessage(CommunicationMedium extMedium, byte[] extData)
            : base()
        {
            this.medium = extMedium;
            // A null payload becomes an empty collection, so objects built through this
            // constructor never report null Data.
            if (extData == null)
            {
                this._data = new ThreadSafeCollection<byte>();
            }
            else
            {
                this._data = new ThreadSafeCollection<byte>(extData);
            }
        }

        public virtual CommunicationMedium Medium
        {
            get
            {
                return medium;
            }
            set
            {
                medium = value;
            }
        }

        public virtual byte[] Data
        {
            get
            {
                // Returns the collection's contents as an array rather than the collection itself.
                return this._data == null ? null : this._data.ToArray();
            }
            set
            {
                if (value != null)
                {
                    this._data = new ThreadSafeCollection<byte>(value);
                }
                else
                {
                    this._data = new ThreadSafeCollection<byte>();
                }
            }
        }

        public virtual String DetailsForLog()
        {
            // BitConverter.ToString prints bytes as dash-separated hex pairs, so { 0x01, 0xAB }
            // gives "01-AB"; a null payload takes the other branch and prints the word null.
            if (Data != null)
            {
                return String.Format("RawCommunicationMessage details: comm medium: {0}, message data: {1}", this.Medium, BitConverter.ToString(this.Data));
            }
            else
            {
                return String.Format("RawCommunicationMessage details: comm medium: {0}, message data: null", this.Medium);
            }
        }
    }
}
