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
        PDF = 1,
        // Names used by the newer code, numbered after the existing members.
        CSV = 2,
        HTML = 3,
        XLSX = 4,
    }
}
