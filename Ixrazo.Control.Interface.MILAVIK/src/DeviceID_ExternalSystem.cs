using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Základní unikátní identifikátor vozidla.
  /// </summary>
  public class DeviceID_ExternalSystem
  {
    /// <summary>
    /// This class has no lock, unlike the versioned objects, so it should not be shared across
    /// threads while being changed.
    /// </summary>
    private Guid _id;

    /// <summary>
    /// Unikátní struktora pro identifikaci zařízení.
    /// </summary>
    public virtual Guid ID
    {
      get { return _id; }
      set { _id = value; }
    }

    private String _regNo;

    /// <summary>
    /// Registrační číslo vozidla - může data měnit.
    /// </summary>
    public virtual string RegNo
    {
      get { return _regNo; }
      set { _regNo = value; }
    }
  }
}
