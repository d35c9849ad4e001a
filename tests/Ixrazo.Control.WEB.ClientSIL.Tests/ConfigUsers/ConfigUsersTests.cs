/*
 * Runs the common tab of the configuration page against the live host to check managing sub-users
 * and drivers. OpenCommonTab logs in with the ANNA query, closes the login notice and selects the
 * common tab; each test then drives the edit dialog on top through its DataContext and checks the
 * stored result in ServerStandIn.Data. Message popups are read from their _msg TextBlock and
 * closed through DialogResult, and questions are answered through YesCommand. The last test builds
 * a second web-service client from the connector's private binding and address, to change the
 * logged-in user from outside.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Server.StandIn;
using Ixrazo.Host;
using Xunit;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ConfigUsers
{
    /// <summary>The configuration tab's users, passwords and drivers, logged in as anna (who may manage both).</summary>
    public class ConfigUsersTests : ClientTest
    {
        /// <summary>
        /// Account and vehicle IDs as they appear in the server data; dialog items and stored
        /// records are matched by them.
        /// </summary>
        private static readonly Guid AnnaID = new Guid("10000000-0000-0000-0000-000000000001");
        private static readonly Guid OctaviaID = new Guid("20000000-0000-0000-0000-000000000001");
        private static readonly Guid IvecoID = new Guid("20000000-0000-0000-0000-000000000002");
        private static readonly Guid TatraID = new Guid("20000000-0000-0000-0000-000000000003");
        private static readonly Guid FabiaID = new Guid("20000000-0000-0000-0000-000000000006");

        /// <summary>
        /// Starts the program after closing the server sessions that earlier tests' hosts left open
        /// (the WebUserChanged push to such a session would wait for a client that is gone).
        /// </summary>
        private new ClientHost Start(string query = ANNA, bool outOfBrowser = false, bool freshData = true)
        {
            // Every session in OpenSessions is closed before the new host opens its own, including
            // those opened by this class's earlier tests.
            foreach (ServerSession stale in ServerSession.OpenSessions) stale.Client.Close();
            return base.Start(query, outOfBrowser, freshData);
        }

        private ConfigViewModel Config { get { return (ConfigViewModel)Resolve<IConfigViewModel>(); } }

        /// <summary>Starts as anna, closes the passed service appointment's notice and opens the configuration's common tab (which loads sub-users and drivers).</summary>
        private ConfigViewModel OpenCommonTab()
        {
            Start(ANNA);
            // The login notice must be closed first, or it would be the window that TopWindow,
            // PopUpText and Dialog<T> read.
            var notice = AwaitWindow();
            Do(() => notice.DialogResult = true);
            var config = Config;
            Do(() => config.SelectedTabItem = config.View.CommonTab);
            return config;
        }

        private string PopUpText()
        {
            ChildWindow w = TopWindow();
            // Neither the cast nor FindName is guarded, so a top window without a _msg TextBlock
            // throws instead of giving null.
            return w == null ? null : Get(() => ((TextBlock)w.FindName("_msg")).Text);
        }

        private ServerAccount Account(string name)
        {
            // Null for a name with no account, which the deletion test relies on.
            return ServerStandIn.Data.FindAccount(name);
        }

        /// <summary>The dialog on top: its view model (the view's DataContext).</summary>
        private T Dialog<T>() where T : class
        {
            ChildWindow w = TopWindow();
            return w == null ? null : Get(() => w.DataContext as T);
        }

        /// <summary>Closes the message popup on top, checking its text.</summary>
        private void Confirm(string message)
        {
            Assert.Equal(message, PopUpText());
            // Setting DialogResult closes the popup, so the next TopWindow read sees what lies
            // under it.
            Do(() => TopWindow().DialogResult = true);
        }

        /// <summary>Answers Yes to the question on top.</summary>
        private void AnswerYes()
        {
            var question = (MessageBoxPopUpQuestion)TopWindow();
            Do(() => question.YesCommand.Execute(null));
        }

        private void Select(ConfigViewModel config, string userName)
        {
            // Single fails the test when the name is missing from the list or appears twice.
            Do(() => config.SelectedSubordinateUserInfo = config.SubordinateUsersInfo.Single(u => u.Name == userName));
        }

        [Fact]
        public void TheCommonTabListsSubUsersAndDrivers()
        {
            var config = OpenCommonTab();
            Assert.Equal(new[] { "petr" }, Get(() => config.SubordinateUsersInfo.Select(u => u.Name).ToArray()));
            // Three drivers before any change; the driver test adds two and expects five.
            Assert.Equal(3, Get(() => config.SubordinateDriversInfo.Count));
            Assert.Null(TopWindow());

            // A filter text that matches no one empties the filtered view; the clear command
            // brings the one sub-user back.
            Do(() => config.SubordinateUsersSearchAndFilterText = "xyz");
            Assert.Equal(0, Get(() => config.SubordinateUsersInfoView.Count));
            Do(() => config.ClearSubordinateUsersSearchAndFilterTextCommand.Execute(null));
            Assert.Equal(1, Get(() => config.SubordinateUsersInfoView.Count));
        }

        [Fact]
        public void AddingAWebUserWithVehiclesRightsAndAPresetCreatesIt()
        {
            var config = OpenCommonTab();
            Do(() => config.AddUserCommand.Execute(null));
            var dialog = Dialog<EditWebUserViewModel>();
            // EditNewUserMode marks the dialog as adding, not editing.
            Assert.True(Get(() => dialog.EditNewUserMode));

            // The preset fills a set of rights that includes SelectDevice; that right is then
            // removed and DeviceCounters added by hand on top of the preset.
            Do(() => dialog.UserPresetProductMonitorCommand.Execute(null));
            Assert.Contains(UserPermision.SelectDevice, Get(() => dialog.User_Permisions.ToArray()));
            Do(() =>
            {
                dialog.SelectedUserAssignedPermision = UserPermision.SelectDevice;
                dialog.RemovePermisionCommand.Execute(null);
                dialog.SelectedAvailablePermision = UserPermision.DeviceCounters;
                dialog.AddPermisionCommand.Execute(null);
                dialog.SelectedAvailableDevices.Add(dialog.AvailableDevicesInfo.Single(d => d.DeviceID == OctaviaID));
                dialog.SelectedAvailableDevices.Add(dialog.AvailableDevicesInfo.Single(d => d.DeviceID == IvecoID));
                dialog.AddDevicesCommand.Execute(null);
                // Clearing the selection first makes the removal act on IvecoID alone, so
                // OctaviaID stays as the only assigned vehicle.
                dialog.SelectedUserAssignedDevices.Clear();
                dialog.SelectedUserAssignedDevices.Add(dialog.User_EnabledDevices.Single(d => d.DeviceID == IvecoID));
                dialog.RemoveDevicesCommand.Execute(null);
            });

            // The mistakes keep OK from closing the dialog: empty name, empty password, a confirmation that differs.
            Do(() => { dialog.User_Name = ""; dialog.User_Password = "jana1"; dialog.User_PasswordConfirmation = "jana1"; dialog.CloseOkCommand.Execute(null); });
            // The same instance on top means OK refused to close the dialog.
            Assert.Same(dialog, Dialog<EditWebUserViewModel>());
            Do(() => { dialog.User_Name = "jana"; dialog.User_Password = ""; dialog.User_PasswordConfirmation = ""; dialog.CloseOkCommand.Execute(null); });
            Assert.Same(dialog, Dialog<EditWebUserViewModel>());
            Do(() => { dialog.User_Password = "jana1"; dialog.User_PasswordConfirmation = "jana2"; dialog.CloseOkCommand.Execute(null); });
            Assert.Same(dialog, Dialog<EditWebUserViewModel>());

            Do(() => { dialog.User_PasswordConfirmation = "jana1"; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerAddUserCompletedOK);
            // The stored account has the typed password, the logged-in user as its parent, only
            // OctaviaID, and the rights as edited.
            ServerAccount jana = Account("jana");
            Assert.Equal("jana1", jana.Password);
            Assert.Equal(AnnaID, jana.User.ParentUserID);
            Assert.Equal(new[] { OctaviaID }, jana.User.DeviceIDs.ToArray());
            Assert.Contains(UserPermision.DeviceCounters, jana.User.Permisions);
            Assert.DoesNotContain(UserPermision.SelectDevice, jana.User.Permisions);
            Assert.Contains("jana", Get(() => config.SubordinateUsersInfo.Select(u => u.Name).ToArray()));

            // A name that is taken is refused with the error.
            Do(() => config.AddUserCommand.Execute(null));
            dialog = Dialog<EditWebUserViewModel>();
            // An account of that name already exists, so the server refuses it and the error popup
            // shows.
            Do(() => { dialog.User_Name = "karel"; dialog.User_Password = "karel1"; dialog.User_PasswordConfirmation = "karel1"; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerAddUserError);
        }

        [Fact]
        public void EditingAWebUserStoresRightsVehiclesValidityAndFlags()
        {
            var config = OpenCommonTab();
            Select(config, "petr");
            Do(() => config.EditUserCommand.Execute(null));
            var dialog = Dialog<EditWebUserViewModel>();
            Assert.False(Get(() => dialog.EditNewUserMode));
            // The sub-user starts with two vehicles; adding TatraID makes three.
            Assert.Equal(2, Get(() => dialog.User_EnabledDevices.Count));

            // ToUniversalTime below makes the end comparison independent of the Kind the stored
            // value comes back with.
            var begin = new DateTime(2024, 6, 1, 0, 0, 0, DateTimeKind.Utc);
            Do(() =>
            {
                dialog.SelectedAvailableDevices.Add(dialog.AvailableDevicesInfo.Single(d => d.DeviceID == TatraID));
                dialog.AddDevicesCommand.Execute(null);
                dialog.SelectedAvailablePermision = UserPermision.DetailDataTracking;
                dialog.AddPermisionCommand.Execute(null);
                dialog.User_TimeValidityLimitation = true;
                dialog.User_TimeValidityLimitationBegin = begin;
                dialog.User_TimeValidityLimitationEnd = begin.AddYears(1);
                dialog.User_IsBadPayer = true;
                dialog.User_IsDemo = true;
                dialog.CloseOkCommand.Execute(null);
            });
            Confirm(Catalog.Msg_ServerEditUserCompletedOK);

            WebUser petr = Account("petr").User;
            Assert.Contains(TatraID, petr.DeviceIDs);
            Assert.Equal(3, petr.DeviceIDs.Count);
            Assert.Contains(UserPermision.DetailDataTracking, petr.Permisions);
            // CanSendSMS and RidesBook are checked besides the added right, so the edit must not
            // drop the other rights.
            Assert.Contains(UserPermision.CanSendSMS, petr.Permisions);
            Assert.Contains(UserPermision.RidesBook, petr.Permisions);
            Assert.True(petr.TimeValidityLimitation);
            Assert.Equal(begin.AddYears(1), petr.TimeValidityLimitationEnd.ToUniversalTime());
            Assert.True(petr.IsBadPayer);
            Assert.True(petr.IsDemo);
        }

        [Fact]
        public void AUserWithAVehicleTheClientDoesNotKnowIsNotEdited()
        {
            // A vehicle is given to the sub-user in the server data only; ResetData followed by
            // freshData false keeps this change through start-up.
            ServerStandIn.ResetData();
            Account("petr").User.DeviceIDs.Add(FabiaID);
            Start(ANNA, freshData: false);
            AwaitWindow();
            var config = Config;
            Do(() => config.SelectedTabItem = config.View.CommonTab);
            Assert.Equal("3: 2/0", Get(() => config.SubordinateUsersInfo.Single(u => u.Name == "petr").DevicesCountInfo));
            Select(config, "petr");
            Do(() => config.EditUserCommand.Execute(null));
            // Editing is refused with a message naming the unknown vehicle's ID instead of opening
            // the dialog.
            Assert.Equal(string.Format(Catalog.Msg_DeviceAssignedToUserDoesntExists, FabiaID), PopUpText());
        }

        [Fact]
        public void DeletingAWebUserAfterConfirmationRemovesIt()
        {
            var config = OpenCommonTab();
            Select(config, "petr");
            Do(() => config.DeleteUserCommand.Execute(null));
            // Delete only asks; the account goes after Yes.
            Assert.IsType<MessageBoxPopUpQuestion>(TopWindow());
            AnswerYes();
            Confirm(Catalog.Msg_ServerDeleteUserCompletedOK);
            // The account is gone from the server data, and the list of sub-users is empty.
            Assert.Null(Account("petr"));
            Assert.Empty(Get(() => config.SubordinateUsersInfo.ToArray()));
        }

        [Fact]
        public void SettingASubUsersPasswordLetsItLogInWithTheNewOne()
        {
            var config = OpenCommonTab();
            Select(config, "petr");
            Do(() => config.SetPasswordCommand.Execute(null));
            var dialog = Dialog<SetWebUserPasswordViewModel>();
            Assert.Equal("petr", Get(() => dialog.UserName));

            // Empty or differing passwords keep OK from closing the dialog.
            Do(() => { dialog.Password = "petr456"; dialog.PasswordConfirmation = "petr457"; dialog.CloseOkCommand.Execute(null); });
            // The differing confirmation leaves the dialog open.
            Assert.Same(dialog, Dialog<SetWebUserPasswordViewModel>());

            Do(() => { dialog.PasswordConfirmation = "petr456"; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerSetUserPasswordCompletedOK);
            // Authenticate checks directly against the server data: the new password works and the
            // old one does not.
            Assert.NotNull(ServerStandIn.Data.Authenticate("petr", "petr456"));
            Assert.Null(ServerStandIn.Data.Authenticate("petr", "petr123"));
        }

        [Fact]
        public void ChangingOnesOwnPasswordRebuildsTheChannelWithTheNewOne()
        {
            var config = OpenCommonTab();
            Do(() => config.ChangePasswordCommand.Execute(null));
            var dialog = Dialog<ChangePasswordViewModel>();
            // An empty confirmation differs from the new password, so the dialog stays open.
            Do(() => { dialog.OldPassword = "anna123"; dialog.NewPassword = "anna456"; dialog.NewPasswordConfirmation = ""; dialog.CloseOkCommand.Execute(null); });
            Assert.Same(dialog, Dialog<ChangePasswordViewModel>());

            Do(() => { dialog.NewPasswordConfirmation = "anna456"; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerChangeUserPasswordCompletedOK);
            Assert.Null(ServerStandIn.Data.Authenticate("anna", "anna123"));

            // The next call goes on a new channel with the new password: the users load again.
            Do(() => { config.SelectedTabItem = null; config.SelectedTabItem = config.View.CommonTab; });
            Assert.Null(TopWindow());
            Assert.Equal(new[] { "petr" }, Get(() => config.SubordinateUsersInfo.Select(u => u.Name).ToArray()));

            // The old password no longer logs in.
            Host.Dispose();
            // freshData false keeps the changed password in the server data for this new login.
            Start(ANNA, freshData: false);
            Assert.Null(Get(() => Resolve<IClientViewModelServices>().Server.CurrentUser));
        }

        [Fact]
        public void ExportingTheUsersVehiclesSavesTheOverviewFile()
        {
            var config = OpenCommonTab();
            // A unique temp path for the export; the finally block deletes it.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ConfigUsers_" + Guid.NewGuid().ToString("N") + ".xlsx");
            System.Windows.Controls.SaveFileDialog.ChooseFile = d => path;
            try
            {
                Do(() => config.ExportDevicesPerUserAndSubordinatedUsersCommand.Execute(null));
                Host.WaitIdle();
                // Each checked line is a semicolon-separated user;plate;vehicle record, one for
                // the sub-user's vehicle and one for the logged-in user's.
                string[] lines = System.IO.File.ReadAllLines(path);
                Assert.Contains("petr;1AB 2345;Škoda Octavia Combi", lines);
                Assert.Contains("anna;7J2 0456;Zetor Proxima", lines);
                Assert.Null(TopWindow());
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void ShowingTheSMSSentForASubUserListsItsRecords()
        {
            var config = OpenCommonTab();
            Select(config, "petr");
            // The command is enabled once a sub-user is selected.
            Assert.True(Get(() => config.ShowAllSentSMSRecordsCommand.CanExecute(null)));
            Do(() => config.ShowAllSentSMSRecordsCommand.Execute(null));
            var dialog = Dialog<SentSMSRecordsViewModel>();
            // The dialog lists the records' counts in the order they arrive.
            Assert.Equal(new[] { 12, 3 }, Get(() => dialog.SMSRecords.Select(r => r.SentSMScount).ToArray()));
        }

        [Fact]
        public void AddingADriverWithItsCardOrAFictiousCardCreatesIt()
        {
            var config = OpenCommonTab();
            Do(() => config.AddDriverCommand.Execute(null));
            var dialog = Dialog<EditDriverViewModel>();
            Assert.True(Get(() => dialog.EditNewDriverMode));

            // A card id that is not 16 hexadecimal digits is refused with its hint; an empty name keeps OK from closing.
            foreach (string bad in new[] { "10000000000003G1", "10000000000003011" })
            {
                // The setter refuses both IDs, one with a non-hex digit and one with 17 digits;
                // the exception reaches the test wrapped, with the hint as the inner exception's
                // message.
                var error = Assert.Throws<InvalidOperationException>(() => Do(() => dialog.DriverCardID = bad));
                Assert.Equal(Catalog.Exception_InvalidDriverCardIdFormatHint, error.InnerException.Message);
            }
            // A valid card ID but no name: OK leaves the dialog open.
            Do(() => { dialog.DriverCardID = "10000000000003A1"; dialog.CloseOkCommand.Execute(null); });
            Assert.Same(dialog, Dialog<EditDriverViewModel>());

            Do(() => { dialog.DriverName = "Eva Malá"; dialog.Company = "Malá s.r.o."; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerAddDriverCompletedOK);
            RidesBookDriver eva = ServerStandIn.Data.Drivers.Single(d => d.DriverName == "Eva Malá");
            // The 16 hexadecimal digits are stored as the number they spell.
            Assert.Equal(0x10000000000003A1, eva.DriverCardID);
            Assert.Equal("Malá s.r.o.", eva.Company);
            Assert.Equal(AnnaID, eva.ParentUserID);
            Assert.Contains("Eva Malá", Get(() => config.SubordinateDriversInfo.Select(d => d.DriverName).ToArray()));

            Do(() => config.AddDriverCommand.Execute(null));
            dialog = Dialog<EditDriverViewModel>();
            // With AutoAssignFictiousDriverCardID set no card ID is typed, and the server assigns
            // one.
            Do(() => { dialog.AutoAssignFictiousDriverCardID = true; dialog.DriverName = "Ota Bílý"; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerAddDriverCompletedOK);
            Assert.Equal(Server.StandIn.Server.FictiousDriverCardIDBase, ServerStandIn.Data.Drivers.Single(d => d.DriverName == "Ota Bílý").DriverCardID);
            // Three drivers plus the two added.
            Assert.Equal(5, Get(() => config.SubordinateDriversInfo.Count));
        }

        [Fact]
        public void EditingADriverStoresTheChanges()
        {
            var config = OpenCommonTab();
            Do(() => config.SelectedSubordinateDriverInfo = config.SubordinateDriversInfo.Single(d => d.DriverName == "Lucie Černá"));
            Do(() => config.EditDriverCommand.Execute(null));
            var dialog = Dialog<EditDriverViewModel>();
            // The stored card ID is shown as 16 hexadecimal digits.
            Assert.Equal("1000000000000103", Get(() => dialog.DriverCardID));
            Do(() => { dialog.DriverName = "Lucie Černá-Nová"; dialog.Comment = "Jen dodávky"; dialog.CloseOkCommand.Execute(null); });
            Confirm(Catalog.Msg_ServerUpdateDriverCompletedOK);
            RidesBookDriver lucie = ServerStandIn.Data.Drivers.Single(d => d.ID == new Guid("30000000-0000-0000-0000-000000000003"));
            Assert.Equal("Lucie Černá-Nová", lucie.DriverName);
            Assert.Equal("Jen dodávky", lucie.Comment);
            Assert.Contains("Lucie Černá-Nová", Get(() => config.SubordinateDriversInfo.Select(d => d.DriverName).ToArray()));
        }

        [Fact]
        public void DeletingADriverAfterConfirmationRemovesIt()
        {
            var config = OpenCommonTab();
            Do(() => config.SelectedSubordinateDriverInfo = config.SubordinateDriversInfo.Single(d => d.DriverName == "Jan Novák"));
            Do(() => config.DeleteDriverCommand.Execute(null));
            AnswerYes();
            Confirm(Catalog.Msg_ServerDeleteDriverCompletedOK);
            // Deleting marks the driver IsDeleted in the server data rather than removing the
            // record, while the client's list drops it.
            Assert.True(ServerStandIn.Data.Drivers.Single(d => d.DriverName == "Jan Novák").IsDeleted);
            Assert.DoesNotContain("Jan Novák", Get(() => config.SubordinateDriversInfo.Select(d => d.DriverName).ToArray()));
        }

        [Fact]
        public void ALoggedInUserWhoIsChangedGetsTheChange()
        {
            // Logs in as the sub-user itself, whose own connector must receive the change.
            Start("USER=petr&PASSWORD=petr123&AUTOLOGIN");
            var connector = (ServerWebServicesConnector)Resolve<IClientViewModelServices>().Server;
            Assert.False(Get(() => connector.CurrentUser.IsBadPayer));

            // anna, on her own connection, marks petr a bad payer.
            var binding = (System.ServiceModel.Channels.Binding)typeof(ServerWebServicesConnector).GetField("transportOnlySecurityPDBinding", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(connector);
            var address = (string)typeof(ServerWebServicesConnector).GetField("webServiceUri", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(connector);
            var anna = new WebUIServicesClient(binding, new System.ServiceModel.EndpointAddress(address));
            anna.ClientCredentials.UserName.UserName = "anna";
            anna.ClientCredentials.UserName.Password = "anna123";
            WebUser petr = ServerStandIn.Data.FindUserByName("petr");
            // The new WebUser carries over the rights and vehicles, so the update keeps them while
            // setting IsBadPayer.
            var changed = new WebUser { ID = petr.ID, Name = "petr", IsBadPayer = true, Permisions = petr.Permisions.ToList(), DeviceIDs = petr.DeviceIDs.ToList() };
            using (var done = new System.Threading.ManualResetEventSlim())
            {
                Exception error = null;
                anna.UpdateUserCompleted += (s, e) => { error = e.Error; done.Set(); };
                anna.UpdateUserAsync(AnnaID, changed);
                // The call completes through an event; waiting at most ten seconds turns a hang
                // into a failed assertion.
                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
                Assert.Null(error);
            }
            // WaitIdle lets the host handle the change pushed to the logged-in session before
            // CurrentUser is read.
            Host.WaitIdle();
            Assert.True(Get(() => connector.CurrentUser.IsBadPayer));
            // Abort drops the extra channel without a closing exchange.
            anna.Abort();
        }
    }
}
