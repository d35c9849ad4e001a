/*
 * Drives the config page through the running client host. Each test starts with the ANNA query,
 * sets ConfigViewModel.SelectedTabItem to one of the view's tabs, and works the dialog on top by
 * taking its DataContext as the view model. It then checks both the view model's lists and the
 * server collections in ServerStandIn.Data, reading those under Data.SyncRoot. File dialogs are
 * answered by setting the static SaveFileDialog.ChooseFile or OpenFileDialog.ChooseFiles hook
 * before the command runs. Console.Error is redirected into a buffer for the life of each test so
 * that Dispose can show the ERROR lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Host;
using Ixrazo.Server.StandIn;
using Xunit;
using Xunit.Abstractions;
using QuestionBox = Ixrazo.Control.WEB.ClientSIL.View.MessageBoxPopUpQuestion;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ConfigMore
{
    /// <summary>Service appointments, automatic exports, guarded routes and custom place names on the config page.</summary>
    public class ConfigMoreTests : ClientTest, IDisposable
    {
        /// <summary>
        /// Receives the ERROR lines that Dispose picks out of the captured stderr.
        /// </summary>
        private readonly ITestOutputHelper output;
        /// <summary>
        /// Everything written to Console.Error while the test runs.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        /// <summary>
        /// Console is process-wide, so the writer in force before the test is kept here and put
        /// back in Dispose; otherwise later tests would keep writing into this buffer.
        /// </summary>
        private readonly TextWriter oldErr = Console.Error;

        public ConfigMoreTests(ITestOutputHelper output)
        {
            this.output = output;
            // Redirecting in the constructor, before any Start, also catches errors from program
            // start-up.
            Console.SetError(log);
        }

        /// <summary>Starts as anna and waits for the passed service appointment's notice that her login brings.</summary>
        private new ClientHost Start(string query = ANNA, bool outOfBrowser = false, bool freshData = true)
        {
            // The notice window that AwaitWindow waits for is left open; a test that needs it gone
            // sets its DialogResult, as the appointments test does.
            base.Start(query, outOfBrowser, freshData);
            AwaitWindow();
            return Host;
        }

        private ConfigViewModel Config
        {
            // Resolved anew on each read and cast to the concrete class, so tests can reach
            // members that IConfigViewModel does not declare.
            get { return (ConfigViewModel)Resolve<IConfigViewModel>(); }
        }

        /// <summary>Starts as anna and selects the config page's tab (tab: the view's tab field).</summary>
        private ConfigViewModel OpenTab(Func<IConfigView, object> tab)
        {
            Start();
            var cfg = Config;
            // Setting SelectedTabItem to the view's tab object is how a tab is switched, as a
            // click in the UI would do; tab picks which field of cfg.View to use.
            Do(() => cfg.SelectedTabItem = tab(cfg.View));
            return cfg;
        }

        private string TopMessage()
        {
            var w = TopWindow();
            // Null when no window is open; the ?. also gives null when the top window has no _msg
            // element, so a dialog without a message text reads as null instead of throwing.
            return w == null ? null : Get(() => ((TextBlock)w.FindName("_msg"))?.Text);
        }

        private T Dialog<T>() where T : class
        {
            var w = TopWindow();
            // The as-cast gives null when the top window's DataContext is of another type, so an
            // unexpected dialog shows up as a null view model.
            return w == null ? null : Get(() => w.DataContext as T);
        }

        /// <summary>Answers the open question box as the Yes/No button does.</summary>
        private void Answer(bool yes)
        {
            // The cast throws when the top window is not a question box, which fails the test at
            // that point.
            var q = (QuestionBox)TopWindow();
            Do(() => (yes ? q.YesCommand : q.NoCommand).Execute(null));
        }

        private ServerData Data { get { return ServerStandIn.Data; } }

        /// <summary>
        /// A vehicle that AvailableDevicesInfo must list, or the First call in FillAppointment
        /// throws.
        /// </summary>
        private static readonly Guid Octavia = new Guid("20000000-0000-0000-0000-000000000001");

        [Fact]
        public void AppointmentsTabListsTheAppointments_APassedOneIsNoticedOncePerDay()
        {
            Start();
            // The login itself raises the notice for the passed appointment, with its description
            // put into the catalog's format string.
            Assert.Equal(string.Format(Catalog.Msg_ReportedAppointmentPassed, "Technická kontrola (STK)"), TopMessage());
            // Closing the notice with DialogResult true leaves no window, so later TopMessage
            // reads see null.
            Do(() => TopWindow().DialogResult = true);
            var cfg = Config;
            Do(() => cfg.SelectedTabItem = cfg.View.ReportedAppointmentsTab);
            // Sorting by descending length gives a fixed order whatever the list's order:
            // "Technická kontrola (STK)" has 24 characters, "Výměna oleje" has 12.
            Assert.Equal(new[] { "Technická kontrola (STK)", "Výměna oleje" }, Get(() => cfg.ReportedAppointments.Select(a => a.AppointmentDescription).OrderByDescending(d => d.Length).ToArray()));
            Assert.Null(TopMessage());
            // The login stores the notice date on the user in UTC; only the date parts are
            // compared, so the time of day does not matter.
            Assert.Equal(DateTime.UtcNow.Date, Data.Accounts.Single(a => a.User.Name == "anna").User.ReportedAppointmentUserNoticeDateGMT.Date);
            Host.Dispose();
            // freshData false keeps that stored date, so a second login on the same day brings no
            // notice.
            base.Start(freshData: false);
            Assert.Null(TopMessage());
        }

        private EditReportedAppointmentViewModel FillAppointment(string description, DateTime time)
        {
            // FillAppointment expects the edit dialog to be on top already; it opens nothing
            // itself.
            var vm = Dialog<EditReportedAppointmentViewModel>();
            Assert.NotNull(vm);
            // Sets the vehicle, the description, a time-based report with an e-mail target, and
            // the caller's time, so a test can begin with a time in the past.
            Do(() =>
            {
                vm.SelectedDeviceInfo = vm.AvailableDevicesInfo.First(d => d.DeviceID == Octavia);
                vm.AppointmentDescription = description;
                vm.ReportAfterTime = true;
                vm.ReportTime = time;
                vm.ReportByEmail = true;
                vm.ReportEmail = "anna@example.cz";
            });
            return vm;
        }

        [Fact]
        public void AnAddedAppointmentIsStored_NoVehicleNoDescriptionOrAPastTimeCannotBeSaved()
        {
            var cfg = OpenTab(v => v.ReportedAppointmentsTab);
            Do(() => cfg.AddReportedAppointmentCommand.Execute(null));
            // Yesterday's time makes the form invalid, so OK cannot run until the time is moved
            // into the future.
            var vm = FillAppointment("Pneu", DateTime.Now.AddDays(-1));
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.ReportTime = DateTime.Now.AddDays(30));
            Assert.True(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.AppointmentDescription = "");
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            // The description is put back and the vehicle cleared, showing that a missing vehicle
            // alone also blocks saving.
            Do(() => { vm.AppointmentDescription = "Pneu"; vm.SelectedDeviceInfo = null; });
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.SelectedDeviceInfo = vm.AvailableDevicesInfo.First(d => d.DeviceID == Octavia));
            Do(() => vm.CloseOkCommand.Execute(null));
            Assert.Equal(Catalog.Msg_ServerAddNewReportedAppointmentCompletedOK, TopMessage());
            Assert.Contains("Pneu", Get(() => cfg.ReportedAppointments.Select(a => a.AppointmentDescription).ToArray()));
            // The lock on SyncRoot keeps this read from overlapping changes the server side makes
            // to the list.
            lock (Data.SyncRoot) Assert.Equal(Octavia, Data.ReportedAppointments.Single(a => a.AppointmentDescription == "Pneu").DeviceID);
        }

        [Fact]
        public void CopyingAnAppointmentOpensItsDataInTheAddDialog()
        {
            var cfg = OpenTab(v => v.ReportedAppointmentsTab);
            Do(() => cfg.SelectedAppointment = cfg.ReportedAppointments.First(a => a.AppointmentDescription == "Výměna oleje"));
            // The copy opens the add dialog filled with the selected appointment's data.
            Do(() => cfg.AddCopyReportedAppointmentCommand.Execute(null));
            var vm = Dialog<EditReportedAppointmentViewModel>();
            Assert.Equal("Výměna oleje", Get(() => vm.AppointmentDescription));
            // OK without changes stores a second appointment with the same description, so two are
            // counted.
            Do(() => vm.CloseOkCommand.Execute(null));
            lock (Data.SyncRoot) Assert.Equal(2, Data.ReportedAppointments.Count(a => a.AppointmentDescription == "Výměna oleje"));
        }

        [Fact]
        public void AnEditedAppointmentIsStored()
        {
            var cfg = OpenTab(v => v.ReportedAppointmentsTab);
            Do(() => cfg.SelectedAppointment = cfg.ReportedAppointments.First(a => a.AppointmentDescription == "Výměna oleje"));
            Do(() => cfg.EditReportedAppointmentCommand.Execute(null));
            var vm = Dialog<EditReportedAppointmentViewModel>();
            // 30000 is the kilometre limit this appointment holds in the server data; the dialog's
            // ReportKmLimit is stored as ReportAfterKm.
            Assert.Equal(30000, Get(() => vm.ReportKmLimit));
            Do(() => { vm.ReportKmLimit = 45000; vm.CloseOkCommand.Execute(null); });
            Assert.Equal(Catalog.Msg_ServerUpdateReportedAppointmentCompletedOK, TopMessage());
            lock (Data.SyncRoot) Assert.Equal(45000, Data.ReportedAppointments.Single(a => a.AppointmentDescription == "Výměna oleje").ReportAfterKm);
        }

        [Fact]
        public void DeletingAnAppointmentAsksAndRemovesIt()
        {
            var cfg = OpenTab(v => v.ReportedAppointmentsTab);
            Do(() => cfg.SelectedAppointment = cfg.ReportedAppointments.First(a => a.AppointmentDescription == "Výměna oleje"));
            // The delete command only asks; the appointment is removed after the Yes answer.
            Do(() => cfg.DeleteReportedAppointmentCommand.Execute(null));
            Answer(true);
            Assert.Equal(Catalog.Msg_ServerDeleteReportedAppointmentCompletedOK, TopMessage());
            Assert.DoesNotContain("Výměna oleje", Get(() => cfg.ReportedAppointments.Select(a => a.AppointmentDescription).ToArray()));
            // Only one of the two appointments is left.
            lock (Data.SyncRoot) Assert.Single(Data.ReportedAppointments);
        }

        /// <summary>
        /// A vehicle that the device selection dialog must list among its active devices.
        /// </summary>
        private static readonly Guid Tatra = new Guid("20000000-0000-0000-0000-000000000003");

        [Fact]
        public void ExportsTabListsTheExportsAndTheirFiles_NewFilesAreNoticedOnce()
        {
            Start();
            var cfg = Config;
            Do(() => cfg.SelectedTabItem = cfg.View.AutomaticExportsTab);
            Assert.Equal("Týdenní jízdy", Get(() => cfg.AutoExportsSettingsList.Single().ItemDescription));
            // Before any change there is one export and one automatically exported file.
            Assert.StartsWith("autoexport_", Get(() => cfg.AutoExportedFilesForDownload.Single().FileName));
            var ws = (WorkspacePageViewModel)Resolve<IWorkspacePageViewModel>();
            // Opening the tab while new files wait sets the workspace's after-login notice and
            // stamps the user's reminder time with the current UTC time.
            Assert.StartsWith(Catalog.Msg_NewAutoExportedDataFroDownloadAwailable, Get(() => ws.AfterLoginNotice));
            var anna = Data.Accounts.Single(a => a.User.Name == "anna").User;
            Assert.True(anna.NewAutoExportedDataForDownloadReminderTimeGMT > DateTime.UtcNow.AddHours(-2));
            // The tab opened again in the same session does not give the notice again.
            int notices = 0;
            // The handler counts every ShowAfterLoginNotice change from here on; it is attached
            // inside Do like the other UI work.
            Do(() => ws.PropertyChanged += (s, e) => { if (e.PropertyName == "ShowAfterLoginNotice") notices++; });
            // Leaving the tab and opening it again in the same session must not raise the notice a
            // second time.
            Do(() => cfg.SelectedTabItem = cfg.View.CommonTab);
            Do(() => cfg.SelectedTabItem = cfg.View.AutomaticExportsTab);
            Assert.Equal(0, notices);
        }

        [Fact]
        public void AnAddedExportIsStoredAndRuns_WithoutAVehicleItCannotBeSaved()
        {
            var cfg = OpenTab(v => v.AutomaticExportsTab);
            Do(() => cfg.AddAutoExportSettingCommand.Execute(null));
            var vm = Dialog<EditAutomaticExportSettingViewModel>();
            Do(() => vm.ItemDescription = "Měsíční Tatra");
            // A description alone is not enough: OK stays disabled until a vehicle is chosen in
            // the nested device selection dialog.
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.ChangeSelectedDevicesCommand.Execute(null));
            // Dialog<T> now returns the nested dialog, which opens over the edit dialog.
            var select = Dialog<SelectDeviceViewModel>();
            Do(() => select.ActiveDevicesInfo.Single(d => d.DeviceID == Tatra).IsSelected = true);
            Do(() => select.CloseOkCommand.Execute(null));
            // Closing the selection with OK puts the chosen vehicle on the export setting, which
            // enables OK.
            Assert.True(Get(() => vm.CloseOkCommand.CanExecute(null)));
            Do(() => vm.CloseOkCommand.Execute(null));
            Assert.Equal(Catalog.Msg_ServerAddAutomaticExportItemOK, TopMessage());
            Assert.Equal("Měsíční Tatra", Get(() => cfg.AutoExportsSettingsList.Last().ItemDescription));
            lock (Data.SyncRoot) Assert.Equal(new[] { Tatra }, Data.AutomaticExportItems.Last().DeviceIDs.ToArray());
            // Two automatic files: the one that was there before and one made by running the new
            // export.
            lock (Data.SyncRoot) Assert.Equal(2, Data.ExportedFiles.Count(f => f.Automatic));
        }

        [Fact]
        public void AnEditedExportIsStored()
        {
            Start();
            var cfg = Config;
            Do(() => cfg.SelectedTabItem = cfg.View.AutomaticExportsTab);
            // No export is selected by the test; the command acts on the only one in the list.
            Do(() => cfg.EditAutoExportSettingCommand.Execute(null));
            var vm = Dialog<EditAutomaticExportSettingViewModel>();
            Assert.Equal("Týdenní jízdy", Get(() => vm.ItemDescription));
            Do(() => { vm.ItemDescription = "Jízdy Octavie"; vm.CloseOkCommand.Execute(null); });
            Assert.Equal(Catalog.Msg_ServerUpdateAutomaticExportItemOK, TopMessage());
            lock (Data.SyncRoot) Assert.Equal("Jízdy Octavie", Data.AutomaticExportItems.Single().ItemDescription);
        }

        [Fact]
        public void TheDialogShowsAndChecksTheSettingsOfTheExportsInterval()
        {
            var cfg = OpenTab(v => v.AutomaticExportsTab);
            Do(() => cfg.EditAutoExportSettingCommand.Execute(null));
            var vm = Dialog<EditAutomaticExportSettingViewModel>();
            // The existing export is weekly, so only the weekly settings are visible.
            Assert.Equal(new[] { Visibility.Visible, Visibility.Collapsed }, Get(() => new[] { vm.WEEKLY_settingsVisible, vm.MONTHLY_settingsVisible }));
            // (DayOfWeek)7 lies outside the enum's range of 0 to 6, which makes the form invalid.
            Do(() => vm.DayOfWeek = (DayOfWeek)7);
            Assert.False(Get(() => vm.CloseOkCommand.CanExecute(null)));
            // Cancel closes without saving, so the add dialog can open next.
            Do(() => vm.CloseCancelCommand.Execute(null));
            Do(() => cfg.AddAutoExportSettingCommand.Execute(null));
            vm = Dialog<EditAutomaticExportSettingViewModel>();
            // A new export starts with IntervalKind 2, which shows the monthly settings and hides
            // the weekly ones.
            Assert.Equal(2, Get(() => (int)vm.IntervalKind));
            Assert.Equal(new[] { Visibility.Collapsed, Visibility.Visible }, Get(() => new[] { vm.WEEKLY_settingsVisible, vm.MONTHLY_settingsVisible }));
        }

        [Fact]
        public void DeletingAnExportAsksAndRemovesIt()
        {
            Start();
            var cfg = Config;
            Do(() => cfg.SelectedTabItem = cfg.View.AutomaticExportsTab);
            // Delete also acts on the list's only export and asks first.
            Do(() => cfg.DeleteAutoExportSettingCommand.Execute(null));
            Answer(true);
            Assert.Equal(Catalog.Msg_ServerDeleteAutomaticExportItemOK, TopMessage());
            Assert.Empty(Get(() => cfg.AutoExportsSettingsList));
            lock (Data.SyncRoot) Assert.Empty(Data.AutomaticExportItems);
        }

        [Fact]
        public void DownloadingAnExportedFileSavesWhatWasExported()
        {
            Start();
            var cfg = Config;
            Do(() => cfg.SelectedTabItem = cfg.View.AutomaticExportsTab);
            // A new GUID gives each run its own temp file; the finally block deletes it.
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            // The static hook makes the save dialog return target. It stays set after the test, so
            // each test that saves sets its own.
            System.Windows.Controls.SaveFileDialog.ChooseFile = d => target;
            try
            {
                Do(() => cfg.DownloadAutomaticallyExportedFileCommand.Execute(null));
                // Polls every 100 ms, at most 50 times (about five seconds), and stops once the
                // file exists and the download flag is off; WaitIdle then lets the host finish its
                // pending work before the file is read.
                for (int i = 0; i < 50 && (!File.Exists(target) || Get(() => cfg.AutoExportDataDownloadInProgress)); i++) System.Threading.Thread.Sleep(100);
                Host.WaitIdle();
                string text = File.ReadAllText(target);
                // The saved file begins with the export's description.
                Assert.StartsWith("Týdenní jízdy", text);
                Assert.Contains("Praha", text);
            }
            finally { File.Delete(target); }
        }

        /// <summary>
        /// The route listed as "Praha – Brno po D1"; the edit and delete tests select it by this
        /// ID.
        /// </summary>
        private static readonly Guid PrahaBrno = new Guid("40000000-0000-0000-0000-000000000001");

        /// <summary>
        /// Two LineString placemarks with three and two points; the import test stores both and
        /// checks that the first keeps all three points.
        /// </summary>
        private const string Kml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2""><Document>
  <Placemark><name>Praha - Benešov</name><LineString><coordinates>14.4378,50.0755,0 14.50,49.95,0 14.6836,49.7816,0</coordinates></LineString></Placemark>
  <Placemark><name>Benešov - Tábor</name><LineString><coordinates>14.6836,49.7816,0 14.6578,49.4144,0</coordinates></LineString></Placemark>
</Document></kml>";

        private string[] RouteNames(ConfigViewModel cfg)
        {
            // Sorted so that assertions can compare against a fixed order whatever order the list
            // has.
            return Get(() => cfg.RoutesList.Select(r => r.RouteData.Description).OrderBy(d => d).ToArray());
        }

        /// <summary>Chooses a file with this text in the open-file dialog of the route import.</summary>
        private void ImportFile(ConfigViewModel cfg, string text)
        {
            // Writes the text to a temp .kml file and makes the open-file dialog return it. The
            // file is deleted as soon as AddRouteCommand returns, so the import must read it
            // within Execute.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".kml");
            File.WriteAllText(file, text);
            System.Windows.Controls.OpenFileDialog.ChooseFiles = d => new[] { file };
            try { Do(() => cfg.AddRouteCommand.Execute(null)); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void RoutesTabListsOwnedRoutes_PushedChangesReachTheList()
        {
            var cfg = OpenTab(v => v.RoutesTab);
            // Only the two routes owned by the user are listed.
            Assert.Equal(new[] { "Brno – Ostrava přes Olomouc", "Praha – Brno po D1" }, RouteNames(cfg));
            // Another session of anna's adds a route: this session gets AllGuardedRoutesForUser and reloads on the next visit.
            var added = new GuardedRouteData { Description = "Ostrava – Opava", UserID = new Guid("10000000-0000-0000-0000-000000000001") };
            // The route is added and the snapshot taken under the same lock, so the pushed array
            // matches the list; every open session gets the whole list through its callback.
            lock (Data.SyncRoot)
            {
                added.RouteDefinitionPoints.Add(new GuardedRoutePoint { X = 18.26, Y = 49.82 });
                added.RouteDefinitionPoints.Add(new GuardedRoutePoint { X = 17.90, Y = 49.94 });
                Data.Routes.Add(added);
                GuardedRouteData[] all = Data.Routes.ToArray();
                foreach (var s in ServerSession.OpenSessions) s.Push(cb => cb.AllGuardedRoutesForUser(all));
            }
            // WaitIdle lets the pushed callback be handled before the tab is visited again.
            Host.WaitIdle();
            // Switching away and back is the next visit, on which the list reloads.
            Do(() => cfg.SelectedTabItem = cfg.View.CommonTab);
            Do(() => cfg.SelectedTabItem = cfg.View.RoutesTab);
            Assert.Contains("Ostrava – Opava", RouteNames(cfg));
        }

        [Fact]
        public void RoutesImportedFromKmlAreSelectedNamedAndStored_ANonKmlFileGivesParseError()
        {
            var cfg = OpenTab(v => v.RoutesTab);
            // Text that is not KML gives the parse error. Only the format's text before its first
            // placeholder is compared, because the rest is filled in when the error occurs.
            ImportFile(cfg, "this is no KML");
            Assert.StartsWith(Catalog.Msg_ParseKmlDataError.Split('{')[0], TopMessage());
            // The error popup has to be closed before the next import can open its dialogs.
            Do(() => TopWindow().DialogResult = true);

            ImportFile(cfg, Kml);
            var select = Dialog<SelectRouteViewModel>();
            // No route is selected yet, so OK is disabled.
            Assert.False(Get(() => select.CloseOkCommand.CanExecute(null)));
            Do(() => select.SelectAllRoutes = true);
            Do(() => select.CloseOkCommand.Execute(null));
            // One EditRoute dialog opens for each selected route in turn: the first is renamed,
            // and the second, opened next, is accepted with its name from the file.
            var edit = Dialog<EditRouteViewModel>();
            Assert.Equal("Praha - Benešov", Get(() => edit.RouteDescription));
            Do(() => { edit.RouteDescription = "Praha – Benešov (D1)"; edit.CloseOkCommand.Execute(null); });
            Do(() => Dialog<EditRouteViewModel>().CloseOkCommand.Execute(null));
            Assert.Equal(new[] { "Benešov - Tábor", "Brno – Ostrava přes Olomouc", "Praha – Benešov (D1)", "Praha – Brno po D1" }, RouteNames(cfg));
            // The renamed route keeps the three points from the KML.
            lock (Data.SyncRoot) Assert.Equal(3, Data.Routes.Single(r => r.Description == "Praha – Benešov (D1)").RouteDefinitionPoints.Count);
        }

        [Fact]
        public void AnEditedRouteIsStored_AnEmptyDescriptionCannotBeSaved()
        {
            var cfg = OpenTab(v => v.RoutesTab);
            Do(() => cfg.SelectedRoute = cfg.RoutesList.Single(r => r.RouteData.ID == PrahaBrno));
            Do(() => cfg.EditRouteCommand.Execute(null));
            var edit = Dialog<EditRouteViewModel>();
            // An empty description disables OK.
            Do(() => edit.RouteDescription = "");
            Assert.False(Get(() => edit.CloseOkCommand.CanExecute(null)));
            Do(() => { edit.RouteDescription = "Praha – Brno (D1)"; edit.CloseOkCommand.Execute(null); });
            // The route is renamed in the list and in the server data.
            Assert.Equal(Catalog.Msg_RouteSuccessfulyUpdated, TopMessage());
            Assert.Contains("Praha – Brno (D1)", RouteNames(cfg));
            lock (Data.SyncRoot) Assert.Equal("Praha – Brno (D1)", Data.Routes.Single(r => r.ID == PrahaBrno).Description);
        }

        [Fact]
        public void DeletingARouteAsksAndRemovesIt()
        {
            var cfg = OpenTab(v => v.RoutesTab);
            Do(() => cfg.SelectedRoute = cfg.RoutesList.Single(r => r.RouteData.ID == PrahaBrno));
            Do(() => cfg.DeleteRouteCommand.Execute(null));
            // After the Yes answer only the other route is left.
            Answer(true);
            Assert.Equal(new[] { "Brno – Ostrava přes Olomouc" }, RouteNames(cfg));
            lock (Data.SyncRoot) Assert.DoesNotContain(Data.Routes, r => r.ID == PrahaBrno);
        }

        /// <summary>Starts with one place name of anna's ("Sklad Brno") and opens the place-names tab.</summary>
        private ConfigViewModel OpenPlaceNames()
        {
            // The data is reset before the place name is added, and Start uses freshData false, so
            // start-up does not wipe that addition.
            ServerStandIn.ResetData();
            lock (Data.SyncRoot)
                Data.CustomPlaceNameDefinitions.Add(new CustomPlaceNameDefinition { ID = Guid.NewGuid(), UserID = new Guid("10000000-0000-0000-0000-000000000001"), PlaceName = "Sklad Brno", LatitudeMs = 177102360, LongitudeMs = 59784480, RadiusM = 300 });
            Start(freshData: false);
            var cfg = Config;
            // This tab holds the custom place names as circles on a map.
            Do(() => cfg.SelectedTabItem = cfg.View.SpatialConfigurationTab);
            return cfg;
        }

        private string[] PlaceNames()
        {
            // Name and radius are joined into one string per place, so one array compares both
            // fields; the sort gives a fixed order.
            lock (Data.SyncRoot) return Data.CustomPlaceNameDefinitions.Select(d => d.PlaceName + "/" + d.RadiusM).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void PlaceNamesAreCreatedAndEdited_SaveAndCancelStayDisabledWhileNothingChanged()
        {
            var cfg = OpenPlaceNames();
            // The only place name is the selected circle when the tab opens.
            var brno = Get(() => cfg.SelectedCustomPlaceNameCircle);
            Assert.Equal("Sklad Brno", Get(() => brno.CircleDescription));
            // Save and cancel start disabled because nothing has changed; changing the radius
            // enables them.
            Assert.False(Get(() => cfg.SaveChangesCustomPlaceNameDefinitionCommand.CanExecute(null)));
            Assert.False(Get(() => cfg.CancelChangesCustomPlaceNameDefinitionCommand.CanExecute(null)));
            Do(() => brno.RadiusM = 800);
            Assert.True(Get(() => cfg.CancelChangesCustomPlaceNameDefinitionCommand.CanExecute(null)));
            Do(() => cfg.SaveChangesCustomPlaceNameDefinitionCommand.Execute(null));
            Assert.Equal(new[] { "Sklad Brno/800" }, PlaceNames());
            // After saving, the circle counts as unchanged again, so save is disabled.
            Assert.False(Get(() => cfg.SaveChangesCustomPlaceNameDefinitionCommand.CanExecute(null)));

            Do(() => cfg.SpatialMapCenter = new Microsoft.Maps.MapControl.Location(50.08, 14.43));
            // The new circle becomes the selected one, so the next lines edit it through
            // SelectedCustomPlaceNameCircle.
            Do(() => cfg.AddNewCustomPlaceNameDefinitionCommand.Execute(null));
            var added = Get(() => cfg.SelectedCustomPlaceNameCircle);
            Do(() => { added.CircleDescription = "Depo Praha"; added.RadiusM = 250; });
            Do(() => cfg.SaveChangesCustomPlaceNameDefinitionCommand.Execute(null));
            Assert.Equal(new[] { "Depo Praha/250", "Sklad Brno/800" }, PlaceNames());
            Assert.Equal(2, Get(() => cfg.SpatialMapCustomPlaceNameCircles.Count));
            // Saving gives the new circle a non-empty ID.
            Assert.NotEqual(Guid.Empty, Get(() => added.ID));
        }

        [Fact]
        public void DeletingAPlaceNameAsksAndRemovesIt()
        {
            var cfg = OpenPlaceNames();
            // Delete acts on the selected circle, the only one, and asks first.
            Do(() => cfg.DeleteCustomPlaceNameDefinitionCommand.Execute(null));
            Answer(true);
            Assert.Empty(Get(() => cfg.SpatialMapCustomPlaceNameCircles));
            Assert.Empty(PlaceNames());
        }

        /// <summary>Ends the program and shows its ERROR log lines (stderr) in the test output.</summary>
        void IDisposable.Dispose()
        {
            // The program is ended before Console.Error is put back, so errors written during
            // shutdown still go into the buffer.
            Dispose();
            Console.SetError(oldErr);
            // Keeps the lines that contain ERROR and drops the first 13 characters of each (a
            // shorter line becomes empty). It then removes duplicates, writes at most ten lines
            // and cuts each to 400 characters.
            foreach (string line in log.ToString().Split('\n').Where(l => l.Contains("ERROR")).Select(l => l.Substring(Math.Min(13, l.Length))).Distinct().Take(10))
                output.WriteLine(line.Length > 400 ? line.Substring(0, 400) : line);
        }
    }
}
