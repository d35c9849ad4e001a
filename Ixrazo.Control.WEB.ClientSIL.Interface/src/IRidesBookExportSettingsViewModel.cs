/*
 * Export settings dialog for the rides book. The caller supplies the Device, and the dialog holds
 * the interval, bulk and per-user options, which tables to include and an ExportFormat. The
 * produced data is exposed as ExportedDataFileStream.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using System.IO;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IRidesBookExportSettingsViewModel :
        IDialogViewModel<IRidesBookExportSettingsView, IRidesBookExportSettingsViewModel>
    {
        Stream ExportedDataFileStream { get; }
        /// <summary>
        /// Write-only: the device to export is supplied by the caller and cannot be read back
        /// through this interface.
        /// </summary>
        WatchedDevice Device { set; }

        bool BulkExport { get; set; }
        DateTime ExportIntervalBegin { get; set; }
        DateTime ExportIntervalEnd { get; set; }
        bool ExportRides { get; set; }
        bool ExportDays { get; set; }
        bool ExportMonths { get; set; }

        /// <summary>
        /// Separate flags for engine counters 2 to 6, matching the engine counter sub-tabs of
        /// IRidesBookView.
        /// </summary>
        bool ExportEngineCounter2 { get; set; }
        bool ExportEngineCounter3 { get; set; }
        bool ExportEngineCounter4 { get; set; }
        bool ExportEngineCounter5 { get; set; }
        bool ExportEngineCounter6 { get; set; }

        bool ExportRidesThroughState { get; set; }

        bool ExportRidesAllVehiclesToOneFile { get; set; }

        bool ExportRidesPerUser { get; set; }

        ExportFormat ExportFormat { get; set; }
    }
}
