// Stand-in for the server's vehicle-settings area of WebUIServices (the configuration tab): the
// basic config with its alarm, event and speed notifications, the extended config, the fuel volume
// per flowmeter tick, the device permissions, the engine-counter calibrations, the FMS/CAN fuel-tank
// volume, the monthly SMS-notification limit, the custom place naming of vehicles and the user's
// custom e-mail sender address. Each stores the change in the data and pushes the changed vehicle
// (DeviceChanged) or extended config (DeviceExtendedConfigChanged) to every session that sees it.
using System;
using System.Collections.Generic;
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>
        /// Changes vehicle settings and a user's e-mail sender address for the calling user, in the
        /// shared Data store. Most setters go through ChangeDevice, which works under
        /// Data.SyncRoot: it checks that the caller has one of the given permissions and sees the
        /// vehicle, applies a lambda to the vehicle's config, and stamps the config and the vehicle
        /// with one ObjectVersion through Touch. It pushes the vehicle only after the lock is
        /// released. Negative volumes and limits are rejected before ChangeDevice is called, and
        /// the registration number changes only for a user holding Limited_EditRegNo. The fuel-tank
        /// volume and the engine-counter calibrations exist only on some config types, so they are
        /// set by reflection on the property name: a missing tank property is a fault, while
        /// calibrations for inputs the type lacks are skipped. The extended config is replaced
        /// whole in its list slot, keeping the old ID, and is pushed to every user that sees the
        /// vehicle.
        /// </summary>
        public void UpdateDeviceBasicConfig(Guid extDeviceId, string extDescription, bool extUserAlarmNotificationSMSEnabled, string extUserAlarmNotificationSMSTemplate, string extUserAlarmNotificationSMSTlfNumber1, string extUserAlarmNotificationSMSTlfNumber2, bool extUserAlarmNotificationEmailEnabled, string extUserAlarmNotificationEmailSubjectTemplate, string extUserAlarmNotificationEmailBodyTemplate, string extUserAlarmNotificationEmail1, string extUserAlarmNotificationEmail2, bool extMergeRelatedRides, int extMergeRelatedRidesIntervalS, bool extUserEvent_2_NotificationSMSEnabled, string extUserEvent_2_NotificationSMSTemplate, string extUserEvent_2_NotificationSMSTlfNumber1, string extUserEvent_2_NotificationSMSTlfNumber2, bool extUserEvent_3_NotificationSMSEnabled, string extUserEvent_3_NotificationSMSTemplate, string extUserEvent_3_NotificationSMSTlfNumber1, string extUserEvent_3_NotificationSMSTlfNumber2, bool extUserEvent_4_NotificationSMSEnabled, string extUserEvent_4_NotificationSMSTemplate, string extUserEvent_4_NotificationSMSTlfNumber1, string extUserEvent_4_NotificationSMSTlfNumber2, bool extApplyManualMileageReadingForNewRides, bool extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, string extSpeedLimitNotificationEmailSubjectTemplate, string extSpeedLimitNotificationEmailBodyTemplate, string extSpeedLimitNotificationEmailAddress1, string extSpeedLimitNotificationEmailAddress2, bool extUserEvent_3_NotificationEmailEnabled, string extUserEvent_3_NotificationEmailSubjectTemplate, string extUserEvent_3_NotificationEmailBodyTemplate, string extUserEvent_3_NotificationEmailAddress1, string extUserEvent_3_NotificationEmailAddress2, bool extUserEvent_4_NotificationEmailEnabled, string extUserEvent_4_NotificationEmailSubjectTemplate, string extUserEvent_4_NotificationEmailBodyTemplate, string extUserEvent_4_NotificationEmailAddress1, string extUserEvent_4_NotificationEmailAddress2, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km, string extRegNo)
        {
            ChangeDevice(extDeviceId, new[] { UserPermision.DevicesConfWebEdit, UserPermision.UPO_CFG_EDIT_ETELOC50_SMS_NOTIFICATION_SETTINGS }, (user, c) =>
            {
                if (c.Description != extDescription)
                    c.DescriptionChangedByUser = true;
                c.Description = extDescription;
                // the registration number changes only for a user who may edit it
                if (c.RegNo != extRegNo && user.Permisions.Contains(UserPermision.Limited_EditRegNo))
                {
                    c.RegNo = extRegNo;
                    c.RegNoChangedByUser = true;
                }
                c.UserAlarmNotificationSMSEnabled = extUserAlarmNotificationSMSEnabled;
                c.UserAlarmNotificationSMSTemplate = extUserAlarmNotificationSMSTemplate;
                c.UserAlarmNotificationSMSTlfNumber1 = extUserAlarmNotificationSMSTlfNumber1;
                c.UserAlarmNotificationSMSTlfNumber2 = extUserAlarmNotificationSMSTlfNumber2;
                c.UserAlarmNotificationEmailEnabled = extUserAlarmNotificationEmailEnabled;
                c.UserAlarmNotificationEmailSubjectTemplate = extUserAlarmNotificationEmailSubjectTemplate;
                c.UserAlarmNotificationEmailBodyTemplate = extUserAlarmNotificationEmailBodyTemplate;
                c.UserAlarmNotificationEmail1 = extUserAlarmNotificationEmail1;
                c.UserAlarmNotificationEmail2 = extUserAlarmNotificationEmail2;
                c.MergeRelatedRides = extMergeRelatedRides;
                c.MergeRelatedRidesIntervalS = extMergeRelatedRidesIntervalS;
                c.UserEvent_2_NotificationSMSEnabled = extUserEvent_2_NotificationSMSEnabled;
                c.UserEvent_2_NotificationSMSTemplate = extUserEvent_2_NotificationSMSTemplate;
                c.UserEvent_2_NotificationSMSTlfNumber1 = extUserEvent_2_NotificationSMSTlfNumber1;
                c.UserEvent_2_NotificationSMSTlfNumber2 = extUserEvent_2_NotificationSMSTlfNumber2;
                c.UserEvent_3_NotificationSMSEnabled = extUserEvent_3_NotificationSMSEnabled;
                c.UserEvent_3_NotificationSMSTemplate = extUserEvent_3_NotificationSMSTemplate;
                c.UserEvent_3_NotificationSMSTlfNumber1 = extUserEvent_3_NotificationSMSTlfNumber1;
                c.UserEvent_3_NotificationSMSTlfNumber2 = extUserEvent_3_NotificationSMSTlfNumber2;
                c.UserEvent_4_NotificationSMSEnabled = extUserEvent_4_NotificationSMSEnabled;
                c.UserEvent_4_NotificationSMSTemplate = extUserEvent_4_NotificationSMSTemplate;
                c.UserEvent_4_NotificationSMSTlfNumber1 = extUserEvent_4_NotificationSMSTlfNumber1;
                c.UserEvent_4_NotificationSMSTlfNumber2 = extUserEvent_4_NotificationSMSTlfNumber2;
                c.ApplyManualMileageReadingForNewRides = extApplyManualMileageReadingForNewRides;
                c.SpeedLimitNotificationEmailEnabled = extSpeedLimitNotificationEmailEnabled;
                c.SpeedLimitKmH = extSpeedLimitKmH;
                c.SpeedLimitNotificationEmailSubjectTemplate = extSpeedLimitNotificationEmailSubjectTemplate;
                c.SpeedLimitNotificationEmailBodyTemplate = extSpeedLimitNotificationEmailBodyTemplate;
                c.SpeedLimitNotificationEmailAddress1 = extSpeedLimitNotificationEmailAddress1;
                c.SpeedLimitNotificationEmailAddress2 = extSpeedLimitNotificationEmailAddress2;
                c.UserEvent_3_NotificationEmailEnabled = extUserEvent_3_NotificationEmailEnabled;
                c.UserEvent_3_NotificationEmailSubjectTemplate = extUserEvent_3_NotificationEmailSubjectTemplate;
                c.UserEvent_3_NotificationEmailBodyTemplate = extUserEvent_3_NotificationEmailBodyTemplate;
                c.UserEvent_3_NotificationEmailAddress1 = extUserEvent_3_NotificationEmailAddress1;
                c.UserEvent_3_NotificationEmailAddress2 = extUserEvent_3_NotificationEmailAddress2;
                c.UserEvent_4_NotificationEmailEnabled = extUserEvent_4_NotificationEmailEnabled;
                c.UserEvent_4_NotificationEmailSubjectTemplate = extUserEvent_4_NotificationEmailSubjectTemplate;
                c.UserEvent_4_NotificationEmailBodyTemplate = extUserEvent_4_NotificationEmailBodyTemplate;
                c.UserEvent_4_NotificationEmailAddress1 = extUserEvent_4_NotificationEmailAddress1;
                c.UserEvent_4_NotificationEmailAddress2 = extUserEvent_4_NotificationEmailAddress2;
                c.EconomyFuelConsumptionLimit1_L100km = extEconomyFuelConsumptionLimit1_L100km;
                c.EconomyFuelConsumptionLimit2_L100km = extEconomyFuelConsumptionLimit2_L100km;
            });
        }

        /// <summary>The vehicle's extended config (a fault when the user does not see the vehicle).</summary>
        public WatchedDeviceExtendedConfig GetDeviceExtendedConfig(Guid extDeviceId)
        {
            lock (Data.SyncRoot)
            {
                RequireDevice(RequireUser(), extDeviceId);
                WatchedDeviceExtendedConfig config = Data.FindExtendedConfig(extDeviceId);
                if (config == null)
                    throw Fault("The vehicle has no extended config.");
                return config;
            }
        }

        /// <summary>Stores the extended config as sent in place of the vehicle's one.</summary>
        public void UpdateDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendedConfig)
        {
            if (extDeviceExtendedConfig == null)
                throw Fault("No extended config was given.");
            Guid[] viewers;
            lock (Data.SyncRoot)
            {
                RequireDevice(RequireUser(UserPermision.DevicesConfExtendedEdit), extDeviceExtendedConfig.DeviceID);
                WatchedDeviceExtendedConfig old = Data.FindExtendedConfig(extDeviceExtendedConfig.DeviceID);
                if (old != null)
                {
                    extDeviceExtendedConfig.ID = old.ID;
                    Data.ExtendedConfigs[Data.ExtendedConfigs.IndexOf(old)] = extDeviceExtendedConfig;
                }
                else
                {
                    Data.ExtendedConfigs.Add(extDeviceExtendedConfig);
                }
                extDeviceExtendedConfig.ObjectVersion = DateTime.UtcNow;
                viewers = Data.Users.Where(u => Data.UserSeesDevice(u, extDeviceExtendedConfig.DeviceID)).Select(u => u.ID).ToArray();
            }
            ServerSession.PushToUsers(viewers, cb => cb.DeviceExtendedConfigChanged(extDeviceExtendedConfig));
        }

        public void UpdateDeviceFuelVolumePerOneTick(Guid extDeviceId, float extFuelVolumePerOneTickCm3)
        {
            if (extFuelVolumePerOneTickCm3 < 0)
                throw Fault("The fuel volume per tick cannot be negative.");
            ChangeDevice(extDeviceId, new[] { UserPermision.DevicesConfWebEdit }, (user, c) => c.FuelVolumePerOneTickCm3 = extFuelVolumePerOneTickCm3);
        }

        public void UpdateDevicePermissions(Guid extDeviceId, bool extDevicePermissionsValid, DevicePermision[] extDevicePermissions)
        {
            ChangeDevice(extDeviceId, new UserPermision[0], (user, c) =>
            {
                c.DevicePermissionsValid = extDevicePermissionsValid;
                c.DevicePermissions = new List<DevicePermision>(extDevicePermissions ?? new DevicePermision[0]);
            });
        }

        public void UpdateDeviceEngineCounterCalibration_4ECInputs(Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration)
        {
            ChangeDevice(extDeviceId, new[] { UserPermision.DevicesConfWebEdit }, (user, c) => SetCalibrations(c, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration));
        }

        public void UpdateDeviceEngineCounterCalibration_5ECInputs(Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration)
        {
            ChangeDevice(extDeviceId, new[] { UserPermision.DevicesConfWebEdit }, (user, c) => SetCalibrations(c, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, extEngineCounter6Calibration));
        }

        /// <summary>The FMS/CAN fuel-tank volume of a Level or Universal vehicle, in millilitres.</summary>
        public void UpdateUpdateDeviceFMS_CAN_FuelTankVolume(Guid extDeviceId, int extFuelTankVolumeML)
        {
            if (extFuelTankVolumeML < 0)
                throw Fault("The fuel-tank volume cannot be negative.");
            ChangeDevice(extDeviceId, new[] { UserPermision.DevicesConfWebEdit }, (user, c) =>
            {
                var property = c.GetType().GetProperty("FuelTankVolumeML");
                if (property == null)
                    throw Fault("The vehicle has no FMS/CAN fuel tank.");
                property.SetValue(c, extFuelTankVolumeML);
            });
        }

        public void UpdateDeviceSMSNotificationLimit(Guid extDeviceId, int extDeviceSMSNotificationLimit)
        {
            if (extDeviceSMSNotificationLimit < 0)
                throw Fault("The SMS limit cannot be negative.");
            ChangeDevice(extDeviceId, new UserPermision[0], (user, c) => c.NotificationSMSMonthlyLimit = extDeviceSMSNotificationLimit);
        }

        /// <summary>Applies the user's own custom place names (its ID) to the vehicles, or clears them (Guid.Empty).</summary>
        public void SetCustomPlaceNamingUserIDForDevices(Guid extCustomPlaceNamingUserID, Guid[] extDevIDs)
        {
            var changed = new List<WatchedDevice>();
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser();
                if (extCustomPlaceNamingUserID != Guid.Empty && extCustomPlaceNamingUserID != user.ID)
                    throw Fault(Msg_AccessDenied);
                foreach (Guid id in (extDevIDs ?? new Guid[0]).Distinct())
                {
                    WatchedDevice device = RequireDevice(user, id);
                    device.Config.CustomPlaceNamingUserID = extCustomPlaceNamingUserID;
                    Touch(device);
                    changed.Add(device);
                }
            }
            foreach (WatchedDevice device in changed)
                PushDeviceChanged(device);
        }

        /// <summary>The sender address of the e-mails sent for the user (itself or a user below it).</summary>
        public void ChangeCustomEmailSenderAddress(Guid extUserId, string extCustomEmailSenderAddress)
        {
            WebUser target;
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.AdjustCustomEmailSenderAddress);
                target = extUserId == user.ID ? user : Data.SubordinateUsers(user).FirstOrDefault(u => u.ID == extUserId);
                if (target == null)
                    throw Fault(Msg_AccessDenied);
                target.EmailSenderAddress = string.IsNullOrWhiteSpace(extCustomEmailSenderAddress) ? null : extCustomEmailSenderAddress.Trim();
                target.ObjectVersion = DateTime.UtcNow;
            }
            PushUserChanged(target);
        }

        /// <summary>Changes the config of a vehicle the calling user sees (with one of the permissions) and pushes the vehicle.</summary>
        void ChangeDevice(Guid deviceID, UserPermision[] anyOf, Action<WebUser, WatchedDeviceConfig> change)
        {
            WatchedDevice device;
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(anyOf);
                device = RequireDevice(user, deviceID);
                change(user, device.Config);
                Touch(device);
            }
            PushDeviceChanged(device);
        }

        static void Touch(WatchedDevice device)
        {
            device.Config.ObjectVersion = DateTime.UtcNow;
            device.ObjectVersion = device.Config.ObjectVersion;
        }

        /// <summary>Sets EngineCounter2Calibration, 3, ... of the device type's config (the inputs it has).</summary>
        static void SetCalibrations(WatchedDeviceConfig config, params float[] calibrations)
        {
            for (int i = 0; i < calibrations.Length; i++)
            {
                var property = config.GetType().GetProperty("EngineCounter" + (i + 2) + "Calibration");
                if (property != null && property.CanWrite)
                    property.SetValue(config, calibrations[i]);
            }
        }
    }
}
