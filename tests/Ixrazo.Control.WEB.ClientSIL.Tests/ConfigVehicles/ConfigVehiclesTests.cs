using System;
using System.Linq;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Host;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using Xunit;
using XC = Ixrazo.Control.WEB.ClientSIL.ViewModel.EditDeviceExtendedConfigViewModel;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ConfigVehicles
{
    /// <summary>The user's vehicles and their settings in the configuration tab.</summary>
    public class ConfigVehiclesTests : ClientTest
    {
        static readonly Guid OCTAVIA = new Guid("20000000-0000-0000-0000-000000000001");
        static readonly Guid IVECO = new Guid("20000000-0000-0000-0000-000000000002");
        static readonly Guid TATRA = new Guid("20000000-0000-0000-0000-000000000003");
        static readonly Guid CYTEDOR = new Guid("20000000-0000-0000-0000-000000000004");
        static readonly Guid ZETOR = new Guid("20000000-0000-0000-0000-000000000005");
        static readonly Guid GT06 = new Guid("20000000-0000-0000-0000-000000000007");
        static readonly Guid MAN = new Guid("20000000-0000-0000-0000-000000000008");

        /// <summary>
        /// Resolved anew on every read; the cast to ConfigViewModel throws InvalidCastException if
        /// the registered IConfigViewModel is of another type.
        /// </summary>
        ConfigViewModel Config { get { return (ConfigViewModel)Resolve<IConfigViewModel>(); } }

        /// <summary>Starts as anna and waits for the passed service appointment's notice that her login brings.</summary>
        ConfigViewModel StartAnna()
        {
            // AwaitWindow blocks until the login's notice window is open, so Config is read only
            // after the session is up.
            Start(ANNA);
            AwaitWindow();
            return Config;
        }

        /// <summary>Selects the vehicle in the config list as a click on its row does.</summary>
        void Select(ConfigViewModel config, Guid device)
        {
            // Single throws unless the ID occurs exactly once in UserDevices; the setter runs
            // inside Do, as the UI's own code would.
            Do(() => config.SelectedUserDevice = config.UserDevices.Single(d => d.DeviceID == device));
        }

        /// <summary>The view model of the topmost dialog, which must be of type T.</summary>
        T Dialog<T>()
        {
            // The cast runs inside Get, so a wrong T throws InvalidCastException; callers such as
            // Dialog<EditDeviceBasicConfigViewModel> therefore also assert which dialog opened.
            return Get(() => (T)TopWindow().DataContext);
        }

        /// <summary>
        /// Returns the text of the top window's element named "_msg", or null when no window is
        /// open; a top window without that element makes FindName return null and the Text read
        /// throw.
        /// </summary>
        string Message()
        {
            return Get(() => TopWindow() == null ? null : ((TextBlock)TopWindow().FindName("_msg")).Text);
        }

        WatchedDevice ServerDevice(Guid id)
        {
            lock (ServerStandIn.Data.SyncRoot) return ServerStandIn.Data.FindDevice(id);
        }

        [Fact]
        public void TheConfigListShowsAllOwnVehiclesAndFilters()
        {
            var config = StartAnna();
            // anna has 7 vehicles; the filter "tatra" leaves only TATRA in UserDevicesView, while
            // UserDevices itself is not filtered.
            Assert.Equal(7, Get(() => config.UserDevices.Count));
            Assert.Contains(ZETOR, Get(() => config.UserDevices.Select(d => d.DeviceID).ToArray()));
            Do(() => config.UserDevicesSearchAndFilterText = "tatra");
            Assert.Equal(new[] { TATRA }, Get(() => config.UserDevicesView.Cast<SelectedDeviceInfoItem>().Select(d => d.DeviceID).ToArray()));
            // Clearing the filter must bring the view back to all 7 rows.
            Do(() => config.ClearUserDevicesSearchAndFilterTextCommand.Execute(null));
            Assert.Equal(7, Get(() => config.UserDevicesView.Cast<object>().Count()));
        }

        [Fact]
        public void EditingTheBasicConfigStoresItAndTheListFollows()
        {
            var config = StartAnna();
            Select(config, IVECO);
            Do(() => config.EditDeviceBasicConfigCommand.Execute(null));
            var vm = Dialog<EditDeviceBasicConfigViewModel>();
            // All setters and the OK command run in one Do, so the dialog is confirmed in the same
            // UI step in which it was filled.
            Do(() =>
            {
                vm.Description = "Iveco Daily 2";
                vm.RegNo = "9X9 9999";
                vm.UserAlarmNotificationEmailEnabled = true;
                vm.UserAlarmNotificationEmail1 = "alarm@example.cz";
                vm.SpeedLimitKmH = 110;
                ((IDialogViewModel<IEditDeviceBasicConfigView, IEditDeviceBasicConfigViewModel>)vm).CloseOkCommand.Execute(null);
            });
            // The completion notice appears only after the server replied, so the stored record
            // below is read after the update.
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceBasicConfigCompletedOK, Message());
            var c = ServerDevice(IVECO).Config;
            Assert.Equal("Iveco Daily 2", c.Description);
            Assert.Equal("9X9 9999", c.RegNo);
            Assert.True(c.UserAlarmNotificationEmailEnabled);
            Assert.Equal(110, c.SpeedLimitKmH);
            // The list row shows the new RegNo without the list being reloaded by the test.
            Assert.Equal("9X9 9999", Get(() => config.UserDevices.Single(d => d.DeviceID == IVECO).RegNo));
        }
            /// <summary>Closes the topmost dialog with OK as its OK button does.</summary>
        void Ok()
        {
            // Finds the public CloseOkCommand property by reflection on whatever view model is the
            // top window's DataContext, so one helper serves every dialog type; First throws if
            // the type has no such property.
            Do(() => ((System.Windows.Input.ICommand)TopWindow().DataContext.GetType().GetProperties().First(p => p.Name == "CloseOkCommand").GetValue(TopWindow().DataContext)).Execute(null));
        }

        /// <summary>A PNG of the size (only its header is read for the size).</summary>
        static string Png(int width, int height)
        {
            // A new Guid in "N" format makes each call's temp path distinct, so repeated calls
            // never overwrite one another.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cv_" + Guid.NewGuid().ToString("N") + ".png");
            // Width and height are written as four big-endian bytes each through the shifts; for
            // example, 800 gives 0,0,3,32 and 500 gives 0,0,1,244.
            var bytes = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52,
                (byte)(width >> 24), (byte)(width >> 16), (byte)(width >> 8), (byte)width,
                (byte)(height >> 24), (byte)(height >> 16), (byte)(height >> 8), (byte)height, 8, 6, 0, 0, 0, 0, 0, 0, 0 };
            System.IO.File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void TheExtendedConfigTakesAnIconImage_AnImageOver600pxIsRefused()
        {
            var config = StartAnna();
            // Each vehicle type must open its own subclass of the extended dialog; setting
            // DialogResult to false closes it unsaved before the next vehicle is selected.
            var dialogs = new[] { Tuple.Create(OCTAVIA, typeof(XC.EditDeviceExtendedConfigSXMViewModel)), Tuple.Create(TATRA, typeof(XC.EditDeviceExtendedConfigUniversalViewModel)), Tuple.Create(CYTEDOR, typeof(XC.EditDeviceExtendedConfigCytedorViewModel)) };
            foreach (var d in dialogs)
            {
                Select(config, d.Item1);
                Do(() => config.EditDeviceExtendedConfigCommand.Execute(null));
                // Assert.IsType needs the exact type, so a base or sibling view model fails.
                Assert.IsType(d.Item2, Dialog<XC.EditDeviceExtendedConfigViewModel>());
                Do(() => TopWindow().DialogResult = false);
            }

            Select(config, IVECO);
            Do(() => config.EditDeviceExtendedConfigCommand.Execute(null));
            var vm = Dialog<XC.EditDeviceExtendedConfigViewModel>();
            Assert.IsType<XC.EditDeviceExtendedConfigLevelViewModel>(vm);

            // An 800-pixel-wide image is over the limit and yields the load-error notice; setting
            // DialogResult to true closes that notice, which leaves the extended dialog on top
            // again.
            OpenFileDialog.ChooseFiles = d => new[] { Png(800, 500) };
            Do(() => vm.LoadVehicleImageCommand.Execute(null));
            Assert.Equal(Catalog.Msg_ErrorLoadDeviceImage, Message());
            Do(() => TopWindow().DialogResult = true);

            // A 64×48 image is accepted, and Ok then confirms the extended dialog, which is the
            // top window at that point.
            OpenFileDialog.ChooseFiles = d => new[] { Png(64, 48) };
            Do(() => vm.LoadVehicleImageCommand.Execute(null));
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceExtendedConfigCompletedOK, Message());
            // Only a non-empty image record is checked, not its bytes.
            lock (ServerStandIn.Data.SyncRoot)
                Assert.NotEmpty(ServerStandIn.Data.FindExtendedConfig(IVECO).VehicleImageData);
        }

        [Fact]
        public void AnExtendedConfigArrivingAfterTheSelectionWasClearedIsDropped()
        {
            var config = StartAnna();
            // The login notice is kept so the test can later show that no new window replaced it.
            var notice = TopWindow();
            // The count of message boxes shown so far, so that only the boxes that appear later
            // are inspected.
            int shown = Get(() => System.Windows.MessageBox.Shown.Count);
            Select(config, IVECO);
            // The request and the clearing of the selection happen in one UI step, so the
            // selection is already null when the extended config reply is handled.
            Do(() => { config.EditDeviceExtendedConfigCommand.Execute(null); config.SelectedUserDevice = null; });
            // The same notice still on top means no extended dialog was opened for the dropped
            // reply.
            Assert.Same(notice, TopWindow());
            Assert.DoesNotContain(Get(() => System.Windows.MessageBox.Shown.Skip(shown).ToArray()), m => m.StartsWith("Application_UnhandledException"));
        }

        [Fact]
        public void TheFuelVolumePerTickIsStored()
        {
            var config = StartAnna();
            Select(config, OCTAVIA);
            Do(() => config.EditDeviceFuelVolumePerOneTickCommand.Execute(null));
            // The value is set as a float, and the record must hold exactly 2.5f.
            Do(() => Dialog<EditDeviceFuelVolumePerOneTickViewModel>().FuelVolumePerOneTickCm3 = 2.5f);
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedOK, Message());
            Assert.Equal(2.5f, ServerDevice(OCTAVIA).Config.FuelVolumePerOneTickCm3);
        }

        [Fact]
        public void TheDevicePermissionsAreStored()
        {
            var config = StartAnna();
            Select(config, TATRA);
            Do(() => config.EditDevicePermissionsCommand.Execute(null));
            var vm = Dialog<EditDevicePermissionsViewModel>();
            Do(() =>
            {
                // The rights are marked valid and exactly one right is added, so the stored list
                // must be that single entry.
                vm.DevicePermissionsValid = true;
                vm.SelectedAvailablePermision = DevicePermision.HQ_LocationRequest;
                vm.AddPermisionCommand.Execute(null);
            });
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateDevicePermissionsCompletedOK, Message());
            var c = ServerDevice(TATRA).Config;
            Assert.True(c.DevicePermissionsValid);
            Assert.Equal(new[] { DevicePermision.HQ_LocationRequest }, c.DevicePermissions.ToArray());
        }

        [Fact]
        public void TheGrantedRightsAreTheOnesTheMonitoringReads()
        {
            var config = StartAnna();
            var mon = (MonitoringViewModel)Resolve<IViewModel<IMonitoringView>>();
            // Grants one more right to a vehicle through the config tab; setting DialogResult to
            // true at the end closes the completion notice, so the next step starts with no dialog
            // open.
            Action<Guid, DevicePermision> grant = (device, right) =>
            {
                Select(config, device);
                Do(() => config.EditDevicePermissionsCommand.Execute(null));
                var vm = Dialog<EditDevicePermissionsViewModel>();
                Do(() => { vm.DevicePermissionsValid = true; vm.SelectedAvailablePermision = right; vm.AddPermisionCommand.Execute(null); });
                Ok();
                Assert.Equal(Catalog.Msg_ServerUpdateDevicePermissionsCompletedOK, Message());
                Do(() => TopWindow().DialogResult = true);
            };
            // A vehicle counts as shown only when it is in both the info list and the map list of
            // the monitoring view.
            Func<Guid, bool> shown = device => Get(() => mon.DevicesInfo.Any(i => i.DeviceID == device) && mon.MapDevices.Any(d => d.DeviceID == device));
            // Selecting the row is part of the check, because CanExecute is asked about the
            // selected vehicle.
            Func<Guid, bool> canAsk = device => Get(() =>
            {
                mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == device);
                return mon.SendDevicePositionRequestCommand.CanExecute(null);
            });

            Assert.True(shown(CYTEDOR) && shown(ZETOR));
            // CYTEDOR with HQ_Monitorind stays visible, while ZETOR with only HQ_LocationRequest
            // must disappear from both lists.
            grant(CYTEDOR, DevicePermision.HQ_Monitorind);
            grant(ZETOR, DevicePermision.HQ_LocationRequest);
            Assert.True(shown(CYTEDOR));
            Assert.False(Get(() => mon.DevicesInfo.Any(i => i.DeviceID == ZETOR) || mon.MapDevices.Any(d => d.DeviceID == ZETOR)));

            // With monitoring alone, OCTAVIA may not be asked for its position; adding
            // HQ_LocationRequest enables the request.
            grant(OCTAVIA, DevicePermision.HQ_Monitorind);
            Assert.False(canAsk(OCTAVIA));
            grant(OCTAVIA, DevicePermision.HQ_LocationRequest);
            Assert.False(canAsk(IVECO)); // the command reads the rights again on another row's selection
            Assert.True(canAsk(OCTAVIA));
            Do(() => mon.SendDevicePositionRequestCommand.Execute(null));
            // The position request first asks for confirmation; answering Yes sends it and yields
            // the completion notice.
            Do(() => ((View.MessageBoxPopUpQuestion)TopWindow()).YesCommand.Execute(null));
            Assert.Equal(Catalog.Msg_SendDevicePositionRequestCompletedOK, Message());
        }

        [Fact]
        public void EngineCountersAreCalibratedWithFourOrFiveInputsByType()
        {
            var config = StartAnna();

            // CYTEDOR opens the four-input calibration dialog and TATRA the five-input one; the
            // cast in Dialog<T> checks which one opened.
            Select(config, CYTEDOR);
            Do(() => config.EditDeviceEngineCounterCalibrationCommand.Execute(null));
            Do(() => Dialog<EditDeviceEngineCounterCalibration_4ECInputsViewModel>().EngineCounter2Calibration = 1.5f);
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationCompletedOK, Message());
            // The notice is closed before TATRA is selected, so the next dialog becomes the top
            // window.
            Do(() => TopWindow().DialogResult = true);
            Assert.Equal(1.5f, ((CytedorWatchedDevice)ServerDevice(CYTEDOR)).CytedorConfig.EngineCounter2Calibration);

            Select(config, TATRA);
            Do(() => config.EditDeviceEngineCounterCalibrationCommand.Execute(null));
            Do(() => Dialog<EditDeviceEngineCounterCalibration_5ECInputsViewModel>().EngineCounter6Calibration = 0.5f);
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationCompletedOK, Message());
            // The value lands in the type-specific config of the Universal record, not in the
            // shared Config.
            Assert.Equal(0.5f, ((UniversalWatchedDevice)ServerDevice(TATRA)).UniversalConfig.EngineCounter6Calibration);
        }

        [Fact]
        public void TheFmsCanFuelTankVolumeIsStoredInMillilitres()
        {
            var config = StartAnna();
            Select(config, MAN);
            Do(() => config.EditDeviceFMS_CAN_FuelTankVolumeCommand.Execute(null));
            // 450.5 litres is stored as millilitres: 450.5 × 1000 = 450500.
            Do(() => Dialog<EditDeviceFMS_CAN_FuelTankVolumeViewModel>().FuelTankVolumeL = 450.5);
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeOK, Message());
            Assert.Equal(450500, ((LevelWatchedDevice)ServerDevice(MAN)).LevelConfig.FuelTankVolumeML);
        }

        [Fact]
        public void TheMonthlySmsLimitIsStored()
        {
            var config = StartAnna();
            Select(config, OCTAVIA);
            Do(() => config.EditDeviceSMSNotificationLimitCommand.Execute(null));
            // The monthly limit is read back from the shared Config of the record.
            Do(() => Dialog<EditDeviceSMSNotificationLimitViewModel>().NotificationSMSMonthlyLimit = 40);
            Ok();
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceSMSNotificationLimitCompletedOK, Message());
            Assert.Equal(40, ServerDevice(OCTAVIA).Config.NotificationSMSMonthlyLimit);
        }

        [Fact]
        public void Gt06SmsAlarmsAreStored_APhoneNumberNot12To15DigitsIsRefused()
        {
            var config = StartAnna();
            Select(config, GT06);
            Do(() => config.EditEtloc50SMSNotificationCommand.Execute(null));
            var vm = Dialog<EditEtloc50SMSNotificationViewModel>();
            Do(() =>
            {
                vm.UserEvent_1_NotificationSMSEnabled = true;
                vm.UserEvent_1_NotificationSMSTemplate = "SOS {0}";
            });
            // "+42060211" has 8 digits, below the 12 to 15 allowed, so the setter throws and OK
            // stays disabled; "420602111222" has 12 digits and passes.
            var refused = Assert.Throws<InvalidOperationException>(() => Do(() => vm.UserEvent_1_NotificationSMSTlfNumber1 = "+42060211"));
            Assert.Contains(Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber, refused.Message);
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.UserEvent_1_NotificationSMSTlfNumber1 = "420602111222");
            Ok();
            // This dialog reports with the basic-config notice and stores into the
            // UserAlarmNotificationSMS fields of the shared Config.
            Assert.Equal(Catalog.Msg_ServerUpdateDeviceBasicConfigCompletedOK, Message());
            var c = ServerDevice(GT06).Config;
            Assert.True(c.UserAlarmNotificationSMSEnabled);
            Assert.Equal("420602111222", c.UserAlarmNotificationSMSTlfNumber1);
        }

        [Fact]
        public void OwnPlaceNamesAreAppliedToAndClearedFromTheSelectedVehicles()
        {
            var config = StartAnna();
            // anna's user ID as the client session knows it; it must end up as the naming owner on
            // the server.
            var anna = Get(() => Resolve<IClientViewModelServices>().Server.CurrentUser.ID);
            Do(() =>
            {
                // Both vehicles are added to the multi-selection in the same step in which the
                // command runs; the first DialogResult = true answers its question, and the second
                // closes the completion notice.
                config.MultipleSelectedUserDevices.Add(config.UserDevices.Single(d => d.DeviceID == OCTAVIA));
                config.MultipleSelectedUserDevices.Add(config.UserDevices.Single(d => d.DeviceID == ZETOR));
                config.SetDevicesCustomPlaceNamesCommand.Execute(null);
            });
            Do(() => TopWindow().DialogResult = true);
            Assert.Equal(Catalog.Msg_ServerSetCustomPlaceNamingUserIDForDevicesOK, Message());
            Do(() => TopWindow().DialogResult = true);
            Assert.Equal(anna, ServerDevice(ZETOR).Config.CustomPlaceNamingUserID);
            // The list row follows the change and shows the ON state text.
            Assert.Equal(Catalog.DeviceCustomPlaceNamingON, Get(() => config.UserDevices.Single(d => d.DeviceID == OCTAVIA).CustomPlaceNamingState));

            // The multi-selection still holds OCTAVIA and ZETOR, so clearing applies to both;
            // Guid.Empty marks the naming as removed.
            Do(() => config.ClearDevicesCustomPlaceNamesCommand.Execute(null));
            Do(() => TopWindow().DialogResult = true);
            Assert.Equal(Catalog.Msg_ServerClearDevicesCustomPlaceNamesForDevicesOK, Message());
            Assert.Equal(Guid.Empty, ServerDevice(OCTAVIA).Config.CustomPlaceNamingUserID);
        }

        [Fact]
        public void TheRidesBookCommonSettingsAreStored()
        {
            var config = StartAnna();
            Do(() => config.ChangeRidesBookCommonSettingsCommand.Execute(null));
            // Only the DontShowNullRides flag of the GUI settings is changed and then checked on
            // anna's server record.
            Do(() => Dialog<EditRidesBookCommonSettingsViewModel>().GuiSettings.DontShowNullRides = true);
            Ok();
            Assert.Equal(Catalog.Msg_ServerChangeRidesBookCommonSettingsCompletedOK, Message());
            lock (ServerStandIn.Data.SyncRoot)
                Assert.True(ServerStandIn.Data.FindUserByName("anna").GUISettings.DontShowNullRides);
        }

        [Fact]
        public void TheNewsletterIsLeft_ActiveWithoutEmailCannotBeSaved()
        {
            var config = StartAnna();
            Do(() => config.ChangeNewsletterSettingsCommand.Execute(null));
            var vm = Dialog<NewsletterSettingsViewModel>();
            // An empty address while the newsletter is active keeps OK disabled; switching the
            // newsletter off makes the dialog savable.
            Do(() => vm.NewsletterEmail = "");
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.NewsletterActive = false);
            Ok();
            Assert.Equal(Catalog.Msg_ServerChangeNewsletterSettingsCompletedOK, Message());
            lock (ServerStandIn.Data.SyncRoot)
                Assert.False(ServerStandIn.Data.FindUserByName("anna").NewsletterActive);

            // Reopened in the same session, the dialog shows the change, and saving it again keeps it.
            Do(() => config.ChangeNewsletterSettingsCommand.Execute(null));
            // A reopened dialog must show the stored off state, and saving it again must not
            // switch it back on.
            Assert.False(Get(() => Dialog<NewsletterSettingsViewModel>().NewsletterActive));
            Ok();
            lock (ServerStandIn.Data.SyncRoot)
                Assert.False(ServerStandIn.Data.FindUserByName("anna").NewsletterActive);
        }

        [Fact]
        public void ACustomEmailSenderAddressIsStored()
        {
            var config = StartAnna();
            Do(() => config.ChangeCustomEmailSenderAddressCommand.Execute(null));
            // The address is checked verbatim on anna's server record.
            Do(() => Dialog<ChangeCustomEmailSenderAddressViewModel>().EmailSenderAddress = "flotila@example.cz");
            Ok();
            Assert.Equal(Catalog.Msg_ServerChangeCustomEmailSenderAddressCompletedOK, Message());
            lock (ServerStandIn.Data.SyncRoot)
                Assert.Equal("flotila@example.cz", ServerStandIn.Data.FindUserByName("anna").EmailSenderAddress);
        }
    }
}
