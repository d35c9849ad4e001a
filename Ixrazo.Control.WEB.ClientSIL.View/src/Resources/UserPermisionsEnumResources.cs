/*
 * Supplies the labels of 63 user permissions from Catalog as one list and rebuilds it whenever the
 * calling thread's two-letter language code differs from the one it was built under. InitItems is
 * public here, so any caller can force a rebuild; Items then returns the new collection and the
 * stamp matches the current language. Reads under an unchanged language return the same collection
 * instance, and the setter discards any value.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class UserPermisionsEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        /// <summary>
        /// Calling this directly replaces _items and resets lastCulture, so an earlier reference to
        /// the collection keeps the old labels while Items hands out the new one.
        /// </summary>
        public void InitItems()
        {
            // A fresh collection each time, so no entry is added twice when InitItems runs again.
            _items = new ObservableCollection<object>();

            // Entries go in at indexes 0 to 62 in the order of these lines, so SendPositionRequest
            // is 0 and AssignDriverToRides is 62; adding a permission at the end keeps earlier
            // indexes, while inserting one in the middle shifts every entry after it.
            _items.Add(Catalog.Enum_UserPermision_SendPositionRequest);
            _items.Add(Catalog.Enum_UserPermision_SendAlarmEnd);
            _items.Add(Catalog.Enum_UserPermision_KvitaceEvent);
            _items.Add(Catalog.Enum_UserPermision_RidesBook);
            _items.Add(Catalog.Enum_UserPermision_WebUserEdit);
            _items.Add(Catalog.Enum_UserPermision_RidesBookDriversEdit);
            _items.Add(Catalog.Enum_UserPermision_Monitoring);
            _items.Add(Catalog.Enum_UserPermision_WebSendPositionRequest);
            _items.Add(Catalog.Enum_UserPermision_DeviceExtendedConfigEdit);
            _items.Add(Catalog.Enum_UserPermision_DeviceConfigWebEdit);
            _items.Add(Catalog.Enum_UserPermision_EditDeviceMileages);
            _items.Add(Catalog.Enum_UserPermision_MarkUserAsBadPayer);
            _items.Add(Catalog.Enum_UserPermision_ReportedAppointments);
            _items.Add(Catalog.Enum_UserPermision_ExpensesRegistration);
            _items.Add(Catalog.Enum_UserPermision_DevicePermissionsEdit);
            _items.Add(Catalog.Enum_UserPermision_RidesThroughStateAndZones);
            _items.Add(Catalog.Enum_UserPermision_SendChangeOutputs);
            _items.Add(Catalog.Enum_UserPermision_WebMapDeviceInfoCANVisible);
            _items.Add(Catalog.Enum_UserPermision_SendChangePrimaryBordersCheck);
            _items.Add(Catalog.Enum_UserPermision_SendChangeSendRidesBookData);
            _items.Add(Catalog.Enum_UserPermision_SendChangeServiceMode);
            _items.Add(Catalog.Enum_UserPermision_SendChangeEURoaming);
            _items.Add(Catalog.Enum_UserPermision_SendChangeStandPlaceCheck);
            _items.Add(Catalog.Enum_UserPermision_ShowAlarmStateOnWeb);
            _items.Add(Catalog.Enum_UserPermision_PaymentCardDataImport);
            _items.Add(Catalog.Enum_UserPermision_TracesInMonitoringMapByRides);
            _items.Add(Catalog.Enum_UserPermision_TracesInMonitoringMapByBaseStations);
            _items.Add(Catalog.Enum_UserPermision_InfoFlagsOnTracesInMap);
            _items.Add(Catalog.Enum_UserPermision_ImportantEventListForTracesFromArchive);
            _items.Add(Catalog.Enum_UserPermision_MarkUserAsDemo);
            _items.Add(Catalog.Enum_UserPermision_AutomaticExport);
            _items.Add(Catalog.Enum_UserPermision_ChangeRideType);
            _items.Add(Catalog.Enum_UserPermision_NewsletterRegistration);
            _items.Add(Catalog.Enum_UserPermision_ShowSubordinateUsersForDevice);
            _items.Add(Catalog.Enum_UserPermision_CustomEmailSenderAddress);
            _items.Add(Catalog.Enum_UserPermision_CustomizeShowDeviceInMap);
            _items.Add(Catalog.Enum_UserPermision_RidesBookRideColorByDate);
            _items.Add(Catalog.Enum_UserPermision_RoutesManagement);
            _items.Add(Catalog.Enum_UserPermision_RoutesUse);
            _items.Add(Catalog.Enum_UserPermision_DeviceRoutesConfiguration);
            _items.Add(Catalog.Enum_UserPermision_ShowRouteAlarmOnWeb);
            _items.Add(Catalog.Enum_UserPermision_EventNotificationSMS);
            _items.Add(Catalog.Enum_UserPermision_EventNotificationSMSLimitConfig);
            _items.Add(Catalog.Enum_UserPermision_CustomPlaceNameDefinitionsManagement);
            _items.Add(Catalog.Enum_UserPermision_GarvovanRoutes);
            _items.Add(Catalog.Enum_UserPermision_DeviceRegNoWebEdit);
            _items.Add(Catalog.Enum_UserPermision_SendSMSExternalSystemIntegrationWS);
            _items.Add(Catalog.Enum_UserPermision_ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit);
            _items.Add(Catalog.Enum_UserPermision_OutOfHomeCountryNotification);
            _items.Add(Catalog.Enum_UserPermision_DeviceDrivingTimes);
            _items.Add(Catalog.Enum_UserPermision_DeviceLongTermCommunicationFailureNotification);
            _items.Add(Catalog.Enum_UserPermision_ExportToGPX);
            _items.Add(Catalog.Enum_UserPermision_MarkUserAsCantChangeRidesBookColumnsSettings);
            _items.Add(Catalog.Enum_UserPermision_AETR);
            _items.Add(Catalog.Enum_UserPermision_EditCustomMapPoints);
            _items.Add(Catalog.Enum_UserPermision_ShowCustomMapPoints);
            _items.Add(Catalog.Enum_UserPermision_TeltonikaBeaconManagement);
            _items.Add(Catalog.Enum_UserPermision_NoDriverIdNotification);
            _items.Add(Catalog.Enum_UserPermision_ControlRoomSuperAdmin);
            _items.Add(Catalog.Enum_UserPermision_CustomPlaceNameDefinitionsShow);
            _items.Add(Catalog.Enum_UserPermision_RideBeginEndTelegramNotification);
            _items.Add(Catalog.Enum_UserPermision_PagersHistory);
            _items.Add(Catalog.Enum_UserPermision_AssignDriverToRides);

            // Stamped only after all 63 entries are in place, so the getter's language check and
            // the content match.
            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                // Example: built under cs-CZ, lastCulture is "cs"; once the thread culture becomes
                // en-US this reads "en", _items is dropped and the labels are read again from
                // Catalog, while a switch to another "cs" culture keeps the list.
                if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != lastCulture)
                    _items = null;

                // Also covers the first read, when _items is null and lastCulture has never been
                // set.
                if (_items == null)
                    InitItems();

                return _items;
            }
            // Assigned values are ignored: Items is always rebuilt from Catalog rather than taken
            // from a caller.
            set
            {
            }
        }
    }
}
