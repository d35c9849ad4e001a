/*
 * Map view model for the rides book. It shows a ride, a day, an engine-counter interval or a
 * base-station trace for one device, and it clears shown rides and reports IsBusy.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IRidesBookMapViewModel : IViewModel<IRidesBookMapView>, IGeneralViewModel, IDisposable
    {
        bool IsBusy { get; }
        void ShowRideInMap(Guid extDeviceID, DateTime extRideBeginTime, DateTime extRideEndTime);
        void ClearRidesInMap();

        /// <summary>
        /// Every call names the device by Guid; rides and EC intervals are given as begin and end
        /// times, days as a date.
        /// </summary>
        void ShowDayInMap(Guid extDeviceID, DateTime extDayDate);

        void PrepareDayData(Guid extDeviceID, DateTime extDayDate);

        void ShowECDataInMap(Guid extDeviceID, DateTime extEcBeginTime, DateTime extEcEndTime);

        void ShowRideByBaseStationForSelectedDayInMap(Guid extDeviceID, DateTime extRequestedDate);

    }
}
