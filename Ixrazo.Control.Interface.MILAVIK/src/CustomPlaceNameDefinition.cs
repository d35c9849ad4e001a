namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Uživatelem definované místo na mapě podle názvu.
  /// </summary>
  public class CustomPlaceNameDefinition : UserSpatialPosition
  {
  }
}
