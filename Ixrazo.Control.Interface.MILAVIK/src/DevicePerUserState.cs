using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Stav komunikační kvality zařízení pro daného uživatele.
  /// Každý uživatel a zařízení jím vlastněné. Jen pro klasické komunikační typy (GSM/GPRS, GSM/SMS, ...).
  /// </summary>
  public class DevicePerUserState : VersionedBusinessObjectBase
  {
    /// <summary>
    /// Together UserID and DeviceID name one user and device pair. Both are read and written under
    /// the lock from the base class.
    /// </summary>
    private Guid _userID;
    private Guid _deviceID;

    public virtual Guid UserID
    {
      get { lock (syncObj) { return _userID; } }
      set { lock (syncObj) { _userID = value; } }
    }

    public virtual Guid DeviceID
    {
      get { lock (syncObj) { return _deviceID; } }
      set { lock (syncObj) { _deviceID = value; } }
    }

    private DateTime? _lastLongTermCommunicationFailureEventTime;

    /// <summary>
    /// Null means no long-term communication failure has been recorded for this pair.
    /// </summary>
    public virtual DateTime? LastLongTermCommunicationFailureEventTime
    {
      get { lock (syncObj) { return _lastLongTermCommunicationFailureEventTime; } }
      set { lock (syncObj) { _lastLongTermCommunicationFailureEventTime = value; } }
    }
  }
}
