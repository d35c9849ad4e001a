/*
 * Declares a disposable cache of per-day device archive data. Requests may name neighbouring days
 * to precache.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IMapDayDataCache : IDisposable
    {
        /// <summary>
        /// Results arrive through this event rather than as return values, because GetDayData and
        /// PrepareDayData return void.
        /// </summary>
        event Action<Guid, DateTime, WatchedDeviceStateArchive[], Exception, bool
        > OnDayDataLoaded;

        void GetDayData(Guid extDeviceID, DateTime extDayReportDate, DateTime? extPrevDayForPrecache,
                        DateTime? extNextDayforPrecache);

        void PrepareDayData(Guid extDeviceID, DateTime extDayReportDate, DateTime? extPrevDayForPrecache,
                            DateTime? extNextDayforPrecache);

        void CancelPendingGetDayData(Guid extDayReportDeviceID, DateTime extDay);
    }
}
