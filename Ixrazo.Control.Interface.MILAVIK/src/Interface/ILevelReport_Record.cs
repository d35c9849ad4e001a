using Ixrazo.Control.Interface.MILAVIK;
using System;

namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
  /// <summary>
  /// Interface základního záznamu
  /// </summary>
  public interface ILevelReport_Record
  {
    /// <summary>
    /// Čas záznamu v UTC
    /// </summary>
    DateTime RecordTimeUTC { get; set; }
    /// <summary>
    /// Typ záznamu
    /// </summary>
    byte TypeBinary { get; set; }
    /// <summary>
    /// Typ záznamu
    /// </summary>
    LevelReportRecordType Type { get; }
    /// <summary>
    /// Délka záznamu
    /// </summary>
    byte DataLength { get; set; }
    /// <summary>
    /// Adresa záznamu
    /// </summary>
    long BeginAddress { get; set; }
    /// <summary>
    /// Adresa za záznamem
    /// </summary>
    long EndAddress { get; }
  }
}
