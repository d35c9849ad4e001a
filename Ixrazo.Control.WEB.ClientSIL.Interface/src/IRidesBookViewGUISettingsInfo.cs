/*
 * User GUI settings for the rides book and the map. It adds column visibility from
 * IRidesBookColumnsVisibilitySettings and change notification through INotifyPropertyChanged. For
 * each of the rides, days and months views, sorting is stored as a member name string plus a
 * ListSortDirection.
 */
using System;
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.Interface.MILAVIK.Interface;
    using Ixrazo.Control.InterfaceSIL;

    public interface IRidesBookViewGUISettingsInfo : IRidesBookColumnsVisibilitySettings, INotifyPropertyChanged
    {
        /// <summary>
        /// A length limit in kilometres, held as a float.
        /// </summary>
        float NullRideLengthLimitKm { get; set; }

        bool DontShowNullRides { get; set; }

        bool AutomaticallyOpenLastOpenedRidesBook { get; set; }

        /// <summary>
        /// Stored as a device Guid, not a WatchedDevice.
        /// </summary>
        Guid LastOpenedRidesBookDevice { get; set; }

        float FuelVolumeReportDifferencePercent { get; set; }

        /// <summary>
        /// The ride reason collection is replaced as a whole through its setter.
        /// </summary>
        ICollection<RidesBookRideReason> RideReasons { get; set; }

        bool DetectUserInactivity { get; set; }

        bool AutoSwitchOnTracesByBaseStation { get; set; }

        SupportedUnits Units { get; set; }

        bool TransparentMapDevicesList { get; set; }

        string RidesView_SortMember { get; set; }
        ListSortDirection RidesView_SortDirection { get; set; }

        string DaysView_SortMember { get; set; }
        ListSortDirection DaysView_SortDirection { get; set; }

        string MonthsView_SortMember { get; set; }
        ListSortDirection MonthsView_SortDirection { get; set; }

        bool ShowRouteAlarmOnWeb { get; set; }
        bool AutoShowActiveRouteInMap { get; set; }
        bool SearchAndFilterDevicesInMap { get; set; }

        bool ShowDescriptionInMobileAppDevicesList { get; set; }
    }
}
