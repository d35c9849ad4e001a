/*
 * Declares nullable lookups of the day before and after a date, plus one call that gives both for
 * caching.
 */
using System;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IRidesBookDayDataInfoProvider
    {
        DateTime? GetPrevDayDate(DateTime extActualDay);
        DateTime? GetNextDayDate(DateTime extActualDay);

        void GetSurroundingDayDateForCache(DateTime extActualDay, out DateTime? extPrevDay, out DateTime? extNextDay);
    }
}
