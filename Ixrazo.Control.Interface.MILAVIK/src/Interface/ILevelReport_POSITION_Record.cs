namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
  /// <summary>
  /// Interface záznamů s pozicí
  /// </summary>
  public interface ILevelReport_POSITION_Record : ILevelReport_Record
  {
    /// <summary>
    /// Příznak, že data jsou invalidní
    /// </summary>
    bool PositionValid { get; set; }
    /// <summary>
    /// Zeměpisná šířka
    /// </summary>
    int LatitudeMs { get; set; }
    /// <summary>
    /// Zeměpisná délka
    /// </summary>
    int LongitudeMs { get; set; }
  }
}
