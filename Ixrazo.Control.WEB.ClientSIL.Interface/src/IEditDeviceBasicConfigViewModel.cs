/*
 * Describes the dialog view model for one device's basic settings, identified by DeviceID. It
 * covers the registration number and description, manual mileage and ride merging, user alarm
 * notifications by SMS and e-mail, speed limit e-mail notification and two fuel consumption
 * limits. Every member is a read-write property, so the view model carries the whole edit state
 * itself.
 */
using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceBasicConfigViewModel
    :
        IDialogViewModel<IEditDeviceBasicConfigView, IEditDeviceBasicConfigViewModel>,
        IDisposable
    {
        string RegNo
        {
            get;
            set;
        }
        bool RegNoEnabledForUser
        {
            get;
            set;
        }
        
        string Description
        {
            get;
            set;
        }
        
        Guid DeviceID
        {
            get;
            set;
        }

        bool ApplyManualMileageReadingForNewRides
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as System.Windows.Visibility rather than bool, so a view can bind it straight to
        /// an element's Visibility.
        /// </summary>
        Visibility UserAlarmNotificationVisible_Level
        {
            get;
            set;
        }
        /// <summary>
        /// Each notification channel has its own enabled flag, its templates and two targets. SMS
        /// uses one template and two telephone numbers, while e-mail uses separate subject and body
        /// templates and two addresses.
        /// </summary>
        bool UserAlarmNotificationSMSEnabled
        {
            get;
            set;
        }
        string UserAlarmNotificationSMSTemplate
        {
            get;
            set;
        }
        string UserAlarmNotificationSMSTlfNumber1
        {
            get;
            set;
        }
        string UserAlarmNotificationSMSTlfNumber2
        {
            get;
            set;
        }
        bool UserAlarmNotificationEmailEnabled
        {
            get;
            set;
        }
        string UserAlarmNotificationEmailSubjectTemplate
        {
            get;
            set;
        }
        string UserAlarmNotificationEmailBodyTemplate
        {
            get;
            set;
        }
        string UserAlarmNotificationEmail1
        {
            get;
            set;
        }
        string UserAlarmNotificationEmail2
        {
            get;
            set;
        }



        bool MergeRelatedRides
        {
            get;
            set;
        }
        
        /// <summary>
        /// A plain int paired with the MergeRelatedRides flag. Nothing here limits its range, so
        /// any range check falls to the implementation.
        /// </summary>
        int MergeRelatedRidesIntervalS
        {
            get;
            set;
        }



        //Speed Limit Notification
        Visibility SpeedLimitNotificationVisible
        {
            get;
            set;
        }
        bool SpeedLimitNotificationEmailEnabled
        {
            get;
            set;
        }
        /// <summary>
        /// Held as an int, so only whole values fit, unlike the two fuel consumption limits below,
        /// which are doubles.
        /// </summary>
        int SpeedLimitKmH
        {
            get;
            set;
        }
        string SpeedLimitNotificationEmailSubjectTemplate
        {
            get;
            set;
        }
        string SpeedLimitNotificationEmailBodyTemplate
        {
            get;
            set;
        }
        string SpeedLimitNotificationEmailAddress1
        {
            get;
            set;
        }
        string SpeedLimitNotificationEmailAddress2
        {
            get;
            set;
        }

        //Economy Alarm
        double EconomyFuelConsumptionLimit1_L100km
        {
            get;
            set;
        }
        double EconomyFuelConsumptionLimit2_L100km
        {
            get;
            set;
        }
    } // interface IEditDeviceBasicConfigViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
