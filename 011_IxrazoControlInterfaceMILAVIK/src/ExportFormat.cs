namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Format pro exportování dat
    /// </summary>
    public enum ExportFormat : byte
    {
        /// <summary>
        /// Byte values that may be persisted or transmitted; do not renumber them.
        /// </summary>
        EXCEL_2007 = 0,
        PDF = 1
    }
}
