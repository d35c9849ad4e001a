namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
  /// <summary>
  /// Interface záznamů
  /// </summary>
  public interface ILevelGC072Report_IO_Record : ILevelReport_Record
  {
    /// <summary>
    /// Vstupy
    /// </summary>
    Ixrazo.Control.InterfaceSIL.LevelGC072_Inputs Inputs { get; set; }
  }
}
