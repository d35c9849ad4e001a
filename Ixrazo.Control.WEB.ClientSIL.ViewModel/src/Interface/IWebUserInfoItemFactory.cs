using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
  /// <summary>
  /// Helper vytvori wrapper nad WebUser
  /// </summary>
  public interface IWebUserInfoItemFactory
  {
    /// <summary>
    /// Wraps the given web user in an item suited for display.
    /// </summary>
    WebUserInfoItem Create(WebUser extUser);
  } //interface
} //namespace
