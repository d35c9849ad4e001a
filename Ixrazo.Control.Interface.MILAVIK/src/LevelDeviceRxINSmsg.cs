/*
 * Holds the decoded content of a received MILAVIK INS message on top of LevelDeviceRxBasicAwbMsg:
 * one enable flag for each of inputs 2 through 8 and one for the card reader. Each flag is read
 * and written through a virtual property under a lock on syncObj inherited from the base, as in
 * LevelDeviceRxAwbMsg.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelDeviceRxINSmsg : LevelDeviceRxBasicAwbMsg
    {
        /// <summary>
        /// All eight flags start false, so a message whose decoder never sets a flag reports that
        /// input or the card reader as disabled.
        /// </summary>
        bool _in2Enabled = false;
        bool _in3Enabled = false;
        bool _in4Enabled = false;
        bool _in5Enabled = false;
        bool _in6Enabled = false;
        bool _in7Enabled = false;
        bool _in8Enabled = false;
        bool _cardReaderEnabled = false;

        /// <summary>
        /// Parameterless constructor, which marks the message as coming from a MILAVIK device.
        /// </summary>
        public LevelDeviceRxINSmsg()
            : base()
        {
            // Runs after the base constructor, so this value replaces whatever DeviceType the base
            // left.
            DeviceType = Control.InterfaceSIL.WatchedDeviceType.MILAVIK;
        }

        /// <summary>
        /// Unlike the matching LevelDeviceRxAwbMsg constructor, this one also sets DeviceType after
        /// the base constructor runs. Both construction paths therefore end with the MILAVIK device
        /// type.
        /// </summary>
        public LevelDeviceRxINSmsg(DateTime extOriginationTime, string extTlfNum, 
            DateTime? extSCTS, LevelAwbMsgType extMsgType)
            : base(extOriginationTime, extTlfNum, extSCTS, extMsgType)
        {
            DeviceType = Control.InterfaceSIL.WatchedDeviceType.MILAVIK;
        }

        public virtual bool In2Enabled
        {
            // The lock serializes this single access with other accesses through syncObj. Reading
            // several flags one after another is not atomic as a group.
            get { lock (syncObj) return _in2Enabled; }
            set { lock (syncObj) { _in2Enabled = value; } }
        }

        public virtual bool In3Enabled
        {
            get { lock (syncObj) return _in3Enabled; }
            set { lock (syncObj) { _in3Enabled = value; } }
        }

        public virtual bool In4Enabled
        {
            get { lock (syncObj) return _in4Enabled; }
            set { lock (syncObj) { _in4Enabled = value; } }
        }

        public virtual bool In5Enabled
        {
            get { lock (syncObj) return _in5Enabled; }
            set { lock (syncObj) { _in5Enabled = value; } }
        }

        public virtual bool In6Enabled
        {
            get { lock (syncObj) return _in6Enabled; }
            set { lock (syncObj) { _in6Enabled = value; } }
        }

        public virtual bool In7Enabled
        {
            get { lock (syncObj) return _in7Enabled; }
            set { lock (syncObj) { _in7Enabled = value; } }
        }

        public virtual bool In8Enabled
        {
            get { lock (syncObj) return _in8Enabled; }
            set { lock (syncObj) { _in8Enabled = value; } }
        }

        public virtual bool CardReaderEnabled
        {
            // The property is virtual like the input flags, so a subclass can override the read
            // and write; an override that skips the lock loses that serialization.
            get { lock (syncObj) return _cardReaderEnabled; }
            set { lock (syncObj) { _cardReaderEnabled = value; } }
        }
    }
}
