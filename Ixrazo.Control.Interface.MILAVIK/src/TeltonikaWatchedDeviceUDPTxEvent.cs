/*
 * Two outgoing events for devices of type TELTONIKA_FMXXXX sent over IP_UDP. The first carries a
 * UDP packet ID. The second derives from it and adds an AVL packet ID and a count of accepted AVL
 * records. It passes everything else up through the first one's constructor, so device type and
 * medium are fixed in one place. All values sit behind properties locked on the inherited syncObj,
 * and the parameterless constructors leave them at zero.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
  public class TeltonikaWatchedDeviceUDPTxEvent : WatchedDeviceTxEvent
  {
    //=====================================================================
    #region Data members
    //=====================================================================
    private int _udpPacketID;
    //=====================================================================
    #endregion
    //=====================================================================


    //=====================================================================
    #region Constructors
    //=====================================================================
    public TeltonikaWatchedDeviceUDPTxEvent()
      : base()
    {
    }
    //---------------------------------------------------------
    public TeltonikaWatchedDeviceUDPTxEvent(EventType extEventType,
                                            Guid extDeviceID,
                                            IPAddress extIP,
                                            Guid extIPProviderID,
                                            DateTime extEventTime,
                                            Int16 extUDPPacketID)
      : base(extEventType,
             extDeviceID,
             WatchedDeviceType.TELTONIKA_FMXXXX,
             CommunicationMedium.IP_UDP,
             extIP,
             extIPProviderID,
             extEventTime)
    {
      // The constructor takes an Int16, but the property is int. The widening keeps the sign, so
      // -1 is stored as -1, not 65535, and the property can later take values beyond the Int16
      // range.
      this.UDPPacketID = extUDPPacketID;
    }
    //=====================================================================
    #endregion
    //=====================================================================


    //=====================================================================
    #region Public Properties
    //=====================================================================
    public virtual int UDPPacketID { get { lock (syncObj) { return _udpPacketID; } } set { lock (syncObj) { _udpPacketID = value; } } }
    //=====================================================================
    #endregion
    //=====================================================================
  }

  /// <summary>
  /// Chains to the UDP event constructor, so it shares that constructor's device type, medium and
  /// packet ID handling and adds only its two byte fields.
  /// </summary>
  public class TeltonikaWatchedDeviceUDP_AVL_ACK_TxEvent : TeltonikaWatchedDeviceUDPTxEvent
  {
    //=====================================================================
    #region Data members
    //=====================================================================
    private Byte _avlPacketID;
    /// <summary>
    /// Byte fields limit both values to 0 through 255, so a count above 255 cannot be carried by
    /// this type.
    /// </summary>
    private Byte _acceptedAVLRecordsCount;
    //=====================================================================
    #endregion
    //=====================================================================


    //=====================================================================
    #region Constructors
    //=====================================================================
    public TeltonikaWatchedDeviceUDP_AVL_ACK_TxEvent()
      : base()
    {
    }
    //---------------------------------------------------------
    public TeltonikaWatchedDeviceUDP_AVL_ACK_TxEvent(EventType extEventType,
                                            Guid extDeviceID,
                                            IPAddress extIP,
                                            Guid extIPProviderID,
                                            DateTime extEventTime,
                                            Int16 extUDPPacketID,
                                            Byte extAVLPacketID,
                                            Byte extAcceptedAVLRecordsCount)
      : base(extEventType,
             extDeviceID,
             extIP,
             extIPProviderID,
             extEventTime,
             extUDPPacketID)
    {
      // Set after the base constructor has already stored the UDP packet ID. The assignment goes
      // through the virtual properties, so an override in a further subclass also runs here.
      this.AVLPacketID = extAVLPacketID;
      // The accepted count is stored as given; nothing here checks it against any number of
      // records.
      this.AcceptedAVLRecordsCount = extAcceptedAVLRecordsCount;
    }
    //=====================================================================
    #endregion
    //=====================================================================


    //=====================================================================
    #region Public Properties
    //=====================================================================
    public virtual Byte AVLPacketID { get { lock (syncObj) { return _avlPacketID; } } set { lock (syncObj) { _avlPacketID = value; } } }

    //-------------------------------------------------
    public virtual Byte AcceptedAVLRecordsCount { get { lock (syncObj) { return _acceptedAVLRecordsCount; } } set { lock (syncObj) { _acceptedAVLRecordsCount = value; } } }
    //=====================================================================
    #endregion
    //=====================================================================



  } 
}
