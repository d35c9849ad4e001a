using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Základní unikátní identifikátor vozidla.
  /// </summary>
  public class DeviceID_ExternalSystem2
  {
    /// <summary>
    /// Same as DeviceID_ExternalSystem but with a Description added. It has no lock either, so
    /// sharing it across threads needs outside locking.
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

    private String _description;

    /// <summary>
    /// Popis vozidla.
    /// </summary>
    public virtual String Description
    {
      get { return _description; }
      set { _description = value; }
    }
  }
}
