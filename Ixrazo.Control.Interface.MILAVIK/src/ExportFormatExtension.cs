/*
 * Maps an export format to its file extension without a leading dot: EXCEL_2007 gives "xlsx", PDF
 * gives "pdf", and any other value throws ArgumentOutOfRangeException.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public static class ExportFormatExtension
    {
        public static string FileExtension(this ExportFormat extFormat)
        {
            switch (extFormat)
            {
                case ExportFormat.EXCEL_2007:
                    return "xlsx";
                case ExportFormat.PDF:
                    return "pdf";
                default:
                    throw new ArgumentOutOfRangeException(string.Format("Format: {0} not supported", extFormat));
            }
        }
    }
}
