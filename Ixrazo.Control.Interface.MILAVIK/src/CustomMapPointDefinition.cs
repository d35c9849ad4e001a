namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Uživatelem definovaný bod (tag) do mapy.
  /// </summary>
  public class CustomMapPointDefinition : UserSpatialPosition
  {
  }
}
