/*
 * Represents a Teltonika AVL message received over UDP. It extends the base received-AVL message
 * with three UDP header values: the AVL packet ID, the UDP packet ID and the UDP packet type. Each
 * of them is read and written under the inherited syncObj lock. Both constructors hand any arrival
 * context to the base class and then fix the device type.
 */
using System;

using Ixrazo.Control.InterfaceSIL;

using Ixrazo.Control.Interface.MILAVIK.Interface;

using Ixrazo.Utils.CommSIL;


namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// A received data packet sent over UDP. It carries the UDP packet ID and AVL packet ID that an
    /// acknowledgement must echo back.
    /// </summary>
    public class TeltonikaRxAVL_UDP_Msg : TeltonikaRxAVLMsg, 
                                              ITeltonikaRxAVL_UDP_Msg
    {
        //=====================================================================
        #region Data members
        //=====================================================================
        private Byte                        _avlPacketID;
        /// <summary>
        /// Signed 16-bit, so values range from -32768 to 32767.
        /// </summary>
        private Int16                       _udpPacketID;
        /// <summary>
        /// Holds the enum's default value until a caller assigns UDPPacketType.
        /// </summary>
        private TeltonikaUDPPacketType      _udpPacketType;
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Constructors
        //=====================================================================
        public TeltonikaRxAVL_UDP_Msg()
            : base()
        { 
          // Both constructors set the device type.
          this.DeviceType = WatchedDeviceType.TELTONIKA_FMXXXX;
        }
        //---------------------------------------------------------
        public TeltonikaRxAVL_UDP_Msg(DateTime          extOriginationTimeUTC,
                                      CommunicationMedium extMedium,
                                      IPAddress           extIP,
                                      Guid                extIPProviderID)
          : base(extOriginationTimeUTC, 
                 extMedium, 
                 extIP, 
                 extIPProviderID)
        {
          // This assignment runs after the base constructor finishes, so it replaces any device
          // type the base may have set.
          this.DeviceType = WatchedDeviceType.TELTONIKA_FMXXXX;
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public properties
        //=====================================================================
        public virtual Byte AVLPacketID 
        { 
          // Uses the syncObj lock inherited from the base, the same lock the other two properties
          // take. Each call locks on its own, so reading AVLPacketID and then UDPPacketID does not
          // give one combined snapshot if another thread writes between the two calls.
          get { lock (syncObj) { return _avlPacketID; } } 
          set { lock (syncObj) { _avlPacketID = value; } } 
        }
        //-------------------------------------------------
        public virtual Int16 UDPPacketID 
        { 
          get { lock (syncObj) { return _udpPacketID; } } 
          set { lock (syncObj) { _udpPacketID = value; } } 
        }
        //-------------------------------------------------
        public virtual TeltonikaUDPPacketType UDPPacketType 
        { 
          get { lock (syncObj) { return _udpPacketType; } } 
          // These properties are virtual, so a subclass that overrides them decides for itself
          // whether to keep this locking.
          set { lock (syncObj) { _udpPacketType = value; } } 
        }
        //=====================================================================
        #endregion
        //=====================================================================
    }
}
