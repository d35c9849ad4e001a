/*
 * Abstract base for a place a user has saved, stored with an owner id, name, latitude, longitude,
 * height and radius. Every accessor locks syncObj, which is not declared in this class. Before
 * storing, the name setter replaces null with an empty string and cuts long names down to the
 * limit.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Uložené místo.
  /// </summary>
  public abstract class UserSpatialPosition : VersionedBusinessObjectBase
  {
    public UserSpatialPosition()
    {
      // The name starts as an empty string, so PlaceName is never null, even on an object that has
      // never been assigned a name.
      _placeName = String.Empty;
    }

    /// <summary>
    /// Maximum stored length of PlaceName, counted in UTF-16 chars.
    /// </summary>
    public const int LengthLimit_PlaceName = 70;

    private Guid _userID;

    public virtual Guid UserID
    {
      get { lock (syncObj) { return _userID; } }
      set { lock (syncObj) { _userID = value; } }
    }

    private String _placeName;

    public virtual String PlaceName
    {
      get { lock (syncObj) { return _placeName; } }
      set
      {
        lock (syncObj)
        {
          // Null becomes String.Empty, and a name longer than the limit is cut rather than
          // rejected; for example, a 100-char name keeps its first 70 chars, and the last 30 are
          // dropped silently.
          if (value != null)
          {
            if (value.Length > LengthLimit_PlaceName)
              _placeName = value.Substring(0, LengthLimit_PlaceName);
            else
              _placeName = value;
          }
          else
            _placeName = String.Empty;
        }
      }
    }

    private Int32 _latitudeMs;

    public virtual Int32 LatitudeMs
    {
      get { lock (syncObj) { return _latitudeMs; } }
      set { lock (syncObj) { _latitudeMs = value; } }
    }

    private Int32 _longitudeMs;

    public virtual Int32 LongitudeMs
    {
      get { lock (syncObj) { return _longitudeMs; } }
      set { lock (syncObj) { _longitudeMs = value; } }
    }

    private Int32 _heightM;

    public virtual Int32 HeightM
    {
      get { lock (syncObj) { return _heightM; } }
      set { lock (syncObj) { _heightM = value; } }
    }

    private Int32 _radiusM;

    public virtual Int32 RadiusM
    {
      get { lock (syncObj) { return _radiusM; } }
      set { lock (syncObj) { _radiusM = value; } }
    }
  }
}
