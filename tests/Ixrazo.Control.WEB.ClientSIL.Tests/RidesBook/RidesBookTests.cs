/*
 * Tests drive the rides book view model end to end through the client host and check both what the
 * book shows and what ServerStandIn.Data then holds. Each test opens a vehicle's book through the
 * select-device dialog, then works each dialog it raises by taking the top window's DataContext
 * and setting its properties or running its commands. Confirmation popups are answered through
 * Answer, and messages are read back through Msg. Most tests start a host on fresh data. Tests
 * that seed rows first reset the data and call Start with freshData false, so their rows survive
 * into the opened book.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Host;
using Ixrazo.Server.StandIn;
using Ixrazo.Utils.Silverlight.Controls;
using Xunit;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.RidesBook
{
    /// <summary>The rides book of a vehicle, from the program's start.</summary>
    public class RidesBookTests : ClientTest
    {
        /// <summary>
        /// Vehicle IDs used by the tests; each must match a device listed by the server data, since
        /// Open picks it with Single.
        /// </summary>
        static readonly Guid OCTAVIA = new Guid("20000000-0000-0000-0000-000000000001");
        static readonly Guid IVECO = new Guid("20000000-0000-0000-0000-000000000002");
        static readonly Guid TATRA = new Guid("20000000-0000-0000-0000-000000000003");

        /// <summary>
        /// Resolves the book through its interface and casts it, so a registration of another type
        /// throws InvalidCastException here.
        /// </summary>
        private RidesBookViewModel Book { get { return (RidesBookViewModel)Resolve<IRidesBookControlViewModel>(); } }

        /// <summary>Opens the vehicle's rides book through the select-device dialog.</summary>
        private RidesBookViewModel Open(Guid device)
        {
            // A host is started only when none exists. Tests that already called Start keep their
            // host and seeded data, and a second Open in the same test reuses the host.
            if (Host == null) Start(ANNA);
            var book = Book;
            // The command raises the select-device dialog, which TopWindow then returns.
            Do(() => book.OpenRidesBookCommand.Execute(null));
            var dialog = TopWindow();
            var select = (SelectDeviceViewModel)Get(() => dialog.DataContext);
            // Single throws when the device is missing or listed twice, so a bad ID fails here
            // rather than at a later assert.
            Do(() => select.ActiveSelectedDeviceInfo = select.ActiveDevicesInfo.Single(d => d.DeviceID == device));
            // OK must be enabled once a device is chosen; pressing it loads the chosen vehicle's
            // book into the same view model returned below.
            Assert.True(Get(() => select.CloseOkCommand.CanExecute(null)));
            Do(() => select.CloseOkCommand.Execute(null));
            return book;
        }

        /// <summary>
        /// Returns the text of the "_msg" TextBlock in the top window, or null when no window is
        /// open, so tests can compare it with a catalog message.
        /// </summary>
        private string Msg()
        {
            var window = TopWindow();
            return window == null ? null : Get(() => ((TextBlock)window.FindName("_msg")).Text);
        }

        /// <summary>Answers the open question popup Yes or No.</summary>
        private void Answer(bool yes)
        {
            // The cast throws when the top window is not a question popup, so a missing
            // confirmation surfaces here.
            var question = (MessageBoxPopUpQuestion)TopWindow();
            Do(() => (yes ? question.YesCommand : question.NoCommand).Execute(null));
        }

        /// <summary>
        /// Clears the selection first, so it holds exactly the rides at the given positions of
        /// Rides; an empty list leaves nothing selected.
        /// </summary>
        private void SelectRides(RidesBookViewModel book, params int[] indexes)
        {
            Do(() => { book.MultipleSelectedRides.Clear(); foreach (int i in indexes) book.MultipleSelectedRides.Add(book.Rides[i]); });
        }

        [Fact]
        public void OpeningARidesBookLoadsTheRidesDaysAndMonths()
        {
            // The first vehicle's book holds 4 rides over 2 days in a single month, with 657.6
            // business km compared to one decimal place.
            var book = Open(OCTAVIA);
            Assert.Equal(OCTAVIA, Get(() => book.SelectedDevice.ID));
            Assert.Equal(4, Get(() => book.Rides.Count));
            Assert.Equal(2, Get(() => book.Days.Count));
            Assert.Equal(657.6f, Get(() => book.Months.Single().KmLengthBusiness), 1);

            // A CAN Level vehicle: its rides' CAN histograms are fetched after the rides.
            book = Open(IVECO);
            // The second Open reuses the running host and the same book instance.
            Assert.NotNull(Get(() => book.Rides[0].CAN_HIST_Speed));
        }
    
        [Fact]
        public void AnotherMonthReplacesTheRides_AnsweredNoKeepsTheOldMonth()
        {
            var book = Open(OCTAVIA);
            // The months are listed oldest first, and the newest, May, is selected on opening.
            Assert.Equal(new[] { "2024-4", "2024-5" }, Get(() => book.RidesBookAvailableMonths.Select(m => m.Year + "-" + m.Month).ToArray()));
            var may = Get(() => book.SelectedRidesBookMonth);
            Assert.Equal(5, may.Month);

            // Choosing another month raises a question. No restores the previous month object and
            // keeps its 4 rides.
            Do(() => book.SelectedRidesBookMonth = book.RidesBookAvailableMonths[0]);
            Answer(false);
            Assert.Same(may, Get(() => book.SelectedRidesBookMonth));
            Assert.Equal(4, Get(() => book.Rides.Count));

            // Yes replaces the rides with the single April ride.
            Do(() => book.SelectedRidesBookMonth = book.RidesBookAvailableMonths[0]);
            Answer(true);
            Assert.Equal(1, Get(() => book.Rides.Count));
            Assert.Equal("Pardubice", Get(() => book.Rides[0].EndPlace));
        }

        [Fact]
        public void ReloadShowsWhatTheServerHoldsNow()
        {
            var book = Open(TATRA);
            Assert.Equal(4, Get(() => book.Rides.Count));
            // The ride is removed under Data.SyncRoot, the lock object the server data exposes for
            // its lists. The book keeps showing 4 rides until the reload asks the server again and
            // gets 3.
            lock (ServerStandIn.Data.SyncRoot)
                ServerStandIn.Data.Rides.RemoveAll(r => r.ID == new Guid("50000000-0000-0000-0000-000000000008"));
            Assert.True(Get(() => book.ReloadRidesBookCommand.CanExecute(null)));
            Do(() => book.ReloadRidesBookCommand.Execute(null));
            Assert.Equal(3, Get(() => book.Rides.Count));
        }

        [Fact]
        public void TheReasonOfSelectedRidesIsSetOnTheServer_NoSelectionDisablesIt()
        {
            var book = Open(OCTAVIA);
            // With no ride selected the reason command is disabled.
            Assert.False(Get(() => book.SetRidesReasonCommand.CanExecute(null)));
            SelectRides(book, 0, 1);
            // Two rides are selected, so the dialog's reason is written to both on the server, and
            // the book's first row shows it.
            Do(() => book.SetRidesReasonCommand.Execute(null));
            var reason = (SelectRideReasonViewModel)Get(() => TopWindow().DataContext);
            Do(() => { reason.SelectedReasonDescription = "Zákazník"; reason.CloseOkCommand.Execute(null); });
            Assert.Equal("Zákazník", Get(() => book.Rides[0].RideReasonDescription));
            Assert.Equal(2, ServerStandIn.Data.Rides.Count(r => r.Reason != null && r.Reason.ReasonDescription == "Zákazník"));
        }

        [Fact]
        public void SelectedRidesBecomePrivate_NoSelectionDisablesIt()
        {
            var book = Open(TATRA);
            // The command takes the ride type as its parameter string. It is disabled while
            // nothing is selected, and it asks for confirmation before changing anything.
            Assert.False(Get(() => book.SetRidesTypeCommand.CanExecute("Private")));
            SelectRides(book, 0);
            // The ride is matched by RideID afterwards, so the checks don't rely on the row
            // keeping its position after the change.
            Guid ride = Get(() => book.Rides[0].RideID);
            Do(() => book.SetRidesTypeCommand.Execute("Private"));
            Answer(true);
            Assert.Equal(Ixrazo.Control.InterfaceSIL.RideType.PRIVATE, ServerStandIn.Data.Rides.Single(r => r.ID == ride).RideType);
            Assert.Equal(Ixrazo.Control.InterfaceSIL.RideType.PRIVATE, Get(() => book.Rides.Single(r => r.RideID == ride).RideType));
        }
    
        [Fact]
        public void AnOdometerReadingIsSavedAndSetsTheRides_ValidationErrorsBlockOk()
        {
            var book = Open(OCTAVIA);
            Do(() => book.NewDeviceMileageCommand.Execute(null));
            var edit = (EditDeviceMileageViewModel)Get(() => TopWindow().DataContext);
            // A reading of 50000 km dated 14 May. The added validation error alone keeps OK
            // disabled, and clearing the errors enables it again.
            Do(() =>
            {
                edit.MileageKm = 50000;
                edit.ReadingTime = new DateTime(2024, 5, 14, 0, 0, 0);
                edit.ValidationErrors.Add(new ValidationError("not a number", null));
            });
            Assert.False(Get(() => edit.CloseOkCommand.CanExecute(null)));
            Do(() => { edit.ValidationErrors.Clear(); edit.CloseOkCommand.Execute(null); });

            // After saving, the success message is shown and the book lists the single reading.
            Assert.Equal(Catalog.Msg_ApplyManualMileageReadingSuccess, Msg());
            Assert.Equal(50000f, Get(() => book.DeviceMileages.Single().MileageKm));
            // The reading sets the mileage of the server's ride: it begins at 50000 km and ends at
            // 50121.8 km, which is 121.8 km above the reading.
            var ride = ServerStandIn.Data.Rides.Single(r => r.ID == new Guid("50000000-0000-0000-0000-000000000003"));
            Assert.Equal(50000d, ride.BeginMileageKm);
            Assert.Equal(50121.8, ride.EndMileageKm.Value, 1);
        }

        [Fact]
        public void DeletingAllReadingsEmptiesTheList()
        {
            // The data is reset and one reading seeded before the host starts, so the book opens
            // with exactly one reading.
            ServerStandIn.ResetData();
            ServerStandIn.Data.Mileages.Add(new RidesBookDeviceMileage(OCTAVIA, DateTime.UtcNow, new DateTime(2024, 5, 1), 48000));
            Start(ANNA, freshData: false);
            var book = Open(OCTAVIA);
            Assert.Equal(1, Get(() => book.DeviceMileages.Count));
            // Deleting all readings asks for confirmation. The server keeps the rows but flags
            // each one IsDeleted, while the book's list becomes empty.
            Do(() => book.DeleteDeviceAllMileagesCommand.Execute(null));
            Answer(true);
            Assert.Empty(Get(() => book.DeviceMileages));
            Assert.True(ServerStandIn.Data.Mileages.All(m => m.IsDeleted));
        }
    
        [Fact]
        public void HidingARidesColumnIsKeptOnTheServer()
        {
            var book = Open(OCTAVIA);
            // The column dialog edits a GuiSettings object. OK applies it to the book and stores
            // it in the user's settings on the server.
            Do(() => book.EditRidesColumnsSettingsCommand.Execute(null));
            var columns = (EditRidesBookColumnsSettingsViewModel)Get(() => TopWindow().DataContext);
            Do(() => { columns.GuiSettings.RidesBook_Rides_Column3Visible = false; columns.CloseOkCommand.Execute(null); });
            Assert.False(Get(() => book.GUISettings.RidesBook_Rides_Column3Visible));
            Assert.False(ServerStandIn.Data.FindUserByName("anna").GUISettings.RidesBook_Rides_Column3Visible);
        }

        [Fact]
        public void NullRidesAreHiddenAndTheSortOrderIsKept()
        {
            ServerStandIn.ResetData();
            // Adds a 0.2 km ride lasting two minutes to the first vehicle, so its book opens with
            // 5 rides instead of 4.
            ServerStandIn.Data.Rides.Add(new RidesBookRide { ID = Guid.NewGuid(), DeviceID = OCTAVIA, BeginTime = new DateTime(2024, 5, 14, 12, 0, 0), EndTime = new DateTime(2024, 5, 14, 12, 2, 0), KmLength = 0.2f });
            Start(ANNA, freshData: false);
            var book = Open(OCTAVIA);
            Assert.Equal(5, Get(() => book.Rides.Count));
            // Setting the flag stores it in the user's server settings at once. The list drops the
            // short ride only after the reload, leaving 4 rides.
            Do(() => book.DontShowNullRides = true);
            Assert.True(ServerStandIn.Data.FindUserByName("anna").GUISettings.DontShowNullRides);
            Do(() => book.ReloadRidesBookCommand.Execute(null));
            Assert.Equal(4, Get(() => book.Rides.Count));

            // Changing the sort of RidesView stores the sort member in the user's server settings.
            Do(() => { book.RidesView.SortDescriptions.Clear(); book.RidesView.SortDescriptions.Add(new System.ComponentModel.SortDescription("KmLength", System.ComponentModel.ListSortDirection.Descending)); });
            Assert.Equal("KmLength", ServerStandIn.Data.FindUserByName("anna").GUISettings.RidesView_SortMember);
            // The host is disposed and a new one started on the same data. The descending sort
            // comes back from the saved settings, so the longest ride, 207.1 km, is first.
            Host.Dispose();
            book = Open2(OCTAVIA);
            Assert.Equal(System.ComponentModel.ListSortDirection.Descending, Get(() => book.RidesView.SortDescriptions[0].Direction));
            Assert.Equal(207.1f, Get(() => ((RidesBookRideInfoItem)book.RidesView.Cast<object>().First()).KmLength));
        }

        /// <summary>
        /// Starts a new host without resetting the data; Open then skips its own Start because Host
        /// is set again.
        /// </summary>
        private RidesBookViewModel Open2(Guid device)
        {
            Start(ANNA, freshData: false);
            return Open(device);
        }
    
        [Fact]
        public void AFuelReceiptIsAddedEditedAndDeleted()
        {
            var book = Open(OCTAVIA);
            Do(() => book.NewFuelAccountingReceiptCommand.Execute(null));
            var receipt = (EditDeviceFuelAccountingReceiptViewModel)Get(() => TopWindow().DataContext);
            // OK on a new receipt stores it on the server. AccountingReceipts holds a wider type,
            // so the fuel receipt is read through a cast.
            Do(() => { receipt.Issued = new DateTime(2024, 5, 13, 12, 0, 0); receipt.FuelVolumeTotalL = 45; receipt.TotalAmount = 1750; receipt.Description = "Shell"; receipt.CloseOkCommand.Execute(null); });
            Assert.Equal(45, ((RidesBookDeviceFuelAccountingReceipt)ServerStandIn.Data.AccountingReceipts.Single()).FuelVolumeTotalL);
            Assert.Equal("Shell", Get(() => book.AccountingReceipts.Single().Description));

            // Edit and delete act on SelectedAccountingReceipt, so the receipt is selected before
            // each command.
            Do(() => book.SelectedAccountingReceipt = book.AccountingReceipts[0]);
            Do(() => book.EditAccountingReceiptCommand.Execute(null));
            receipt = (EditDeviceFuelAccountingReceiptViewModel)Get(() => TopWindow().DataContext);
            Do(() => { receipt.FuelVolumeTotalL = 50; receipt.CloseOkCommand.Execute(null); });
            Assert.Equal(50, ((RidesBookDeviceFuelAccountingReceipt)ServerStandIn.Data.AccountingReceipts.Single()).FuelVolumeTotalL);

            Do(() => book.SelectedAccountingReceipt = book.AccountingReceipts[0]);
            // Deleting asks for confirmation and removes the receipt both on the server and from
            // the book.
            Do(() => book.DeleteAccountingReceiptCommand.Execute(null));
            Answer(true);
            Assert.Empty(ServerStandIn.Data.AccountingReceipts);
            Assert.Empty(Get(() => book.AccountingReceipts));
        }

        [Fact]
        public void AMonthlyFuelTankRestIsAddedEditedAndDeleted()
        {
            var book = Open(OCTAVIA);
            Do(() => book.NewMonthlyFuelTankRestCommand.Execute(null));
            var rest = (EditDeviceMonthlyFuelTankRestViewModel)Get(() => TopWindow().DataContext);
            // Year and tank rest are set first; Month5Selected then picks May, which the server
            // stores as month 5.
            Do(() => { rest.Year = 2024; rest.FuelTankRestL = 20; });
            Do(() => { rest.Month5Selected = true; rest.CloseOkCommand.Execute(null); });
            Assert.Equal(5, ServerStandIn.Data.MonthlyFuelTankRests.Single().Month);
            Assert.Equal(20, Get(() => book.MonthlyFuelTankRests.Single().FuelTankRestL));

            // Edit and delete act on SelectedMonthlyFuelTankRest, so the row is selected before
            // each command.
            Do(() => book.SelectedMonthlyFuelTankRest = book.MonthlyFuelTankRests[0]);
            Do(() => book.EditMonthlyFuelTankRestCommand.Execute(null));
            rest = (EditDeviceMonthlyFuelTankRestViewModel)Get(() => TopWindow().DataContext);
            Do(() => { rest.FuelTankRestL = 32; rest.CloseOkCommand.Execute(null); });
            Assert.Equal(32, ServerStandIn.Data.MonthlyFuelTankRests.Single().FuelTankRestL);

            Do(() => book.SelectedMonthlyFuelTankRest = book.MonthlyFuelTankRests[0]);
            Do(() => book.DeleteMonthlyFuelTankRestCommand.Execute(null));
            Answer(true);
            Assert.Empty(ServerStandIn.Data.MonthlyFuelTankRests);
            Assert.Empty(Get(() => book.MonthlyFuelTankRests));
        }
    
        [Fact]
        public void ARideOpensInGoogleMapsWithItsTrackAsKml()
        {
            var book = Open(OCTAVIA);
            Do(() => book.SelectedRide = book.Rides[0]);
            Do(() => book.ShowRideInGoogleMapCommand.Execute(null));
            // Before leaving the page the book asks for confirmation with the Google Maps message.
            Assert.Equal(Catalog.Msg_OpenGoogleMapConfirmation, Msg());
            Answer(true);
            // The last browser request opens Google Maps with the name of the KML file exported to
            // the server for the ride.
            string request = Get(() => System.Windows.Browser.HtmlPage.Requests.Last());
            Assert.Contains("maps.google.com/maps?q=", request);
            string file = ServerStandIn.Data.ExportedFiles.Single(f => f.FileName.EndsWith(".kml")).FileName;
            Assert.Contains(file, request);
            string kml = System.Text.Encoding.UTF8.GetString(ServerStandIn.Data.ExportedFiles.Single(f => f.FileName == file).Data);
            // KML writes coordinates as longitude,latitude,altitude, so the track's point appears
            // in that order in the file.
            Assert.Contains("14.4378,50.0755,0", kml);
        }
    
        private string ExportTo(RidesBookExportSettingsViewModel export, Action<RidesBookExportSettingsViewModel> choose)
        {
            // A unique temporary path, so each export writes its own file.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rb_" + Guid.NewGuid().ToString("N") + ".csv");
            // Replaces the save dialog's ChooseFile hook, so the dialog returns this path without
            // user input.
            System.Windows.Controls.SaveFileDialog.ChooseFile = d => path;
            // Sets the export options, then presses OK.
            Do(() => { choose(export); export.CloseOkCommand.Execute(null); });
            return path;
        }

        [Fact]
        public void TheRidesOfOneVehicleAreExportedToTheChosenFile_NoKindChosenSaysSo()
        {
            var book = Open(OCTAVIA);
            Do(() => book.ExportDataCommand.Execute(null));
            var export = (RidesBookExportSettingsViewModel)Get(() => TopWindow().DataContext);
            // With no data kind chosen, the message says so; setting DialogResult closes the
            // message window.
            string path = ExportTo(export, e => { e.ExportRides = false; e.ExportDays = false; e.ExportMonths = false; });
            Assert.Equal(Catalog.Msg_NoDataForExportSelected, Msg());
            Do(() => TopWindow().DialogResult = true);

            Do(() => book.ExportDataCommand.Execute(null));
            export = (RidesBookExportSettingsViewModel)Get(() => TopWindow().DataContext);
            path = ExportTo(export, e => e.ExportRides = true);
            string csv = System.IO.File.ReadAllText(path);
            // The CSV is separated by semicolons and holds only this vehicle's rides, so the other
            // vehicle's plate is absent.
            Assert.Contains("1AB 2345;2024-05-13 06:10;2024-05-13 08:05;Praha;Brno", csv);
            Assert.DoesNotContain("3B4 5521", csv);

            // The engine counter on input 3 (the server's interval of 14 May).
            Do(() => book.ExportDataCommand.Execute(null));
            export = (RidesBookExportSettingsViewModel)Get(() => TopWindow().DataContext);
            path = ExportTo(export, e => e.ExportEngineCounter3 = true);
            // The engine counter row gives the plate, the input number, and the interval's begin
            // and end.
            Assert.Contains("1AB 2345;3;2024-05-14 07:00;2024-05-14 08:10", System.IO.File.ReadAllText(path));

            // A download that fails (the handler answers 404) is reported to the user.
            DownloadHandler.Unregister(new Uri("http://localhost/Download.ashx"));
            Do(() => book.ExportDataCommand.Execute(null));
            ExportTo((RidesBookExportSettingsViewModel)Get(() => TopWindow().DataContext), e => e.ExportRides = true);
            Assert.Equal(string.Format(Catalog.Msg_ExportedDataDownloadError, "The remote server returned an error: (404) Not Found."), Msg());
        }

        [Fact]
        public void TheRidesOfSeveralVehiclesAreExportedToOneFile()
        {
            var book = Open(OCTAVIA);
            Do(() => book.BulkExportDataCommand.Execute(null));
            var select = (SelectDeviceViewModel)Get(() => TopWindow().DataContext);
            // Both vehicles are marked IsSelected in the device dialog. OK then opens the export
            // settings dialog.
            Do(() => { foreach (var d in select.ActiveDevicesInfo.Where(d => d.DeviceID == OCTAVIA || d.DeviceID == TATRA)) d.IsSelected = true; select.CloseOkCommand.Execute(null); });
            var export = (RidesBookExportSettingsViewModel)Get(() => TopWindow().DataContext);
            // The interval spans all of May, so rides of both vehicles from 13 May fall inside it.
            Do(() => { export.ExportIntervalBegin = new DateTime(2024, 5, 1); export.ExportIntervalEnd = new DateTime(2024, 5, 31, 23, 59, 59); });
            string path = ExportTo(export, e => e.ExportRides = true);
            string csv = System.IO.File.ReadAllText(path);
            Assert.Contains("1AB 2345;2024-05-13 06:10", csv);
            Assert.Contains("3B4 5521;2024-05-13 05:30", csv);
        }
    
        [Fact]
        public void TheCanReportOfTheMonthIsRead()
        {
            var book = Open(IVECO);
            // For this CAN vehicle the report command is enabled, and running it fills
            // CANTelemetricDataReport.
            Assert.True(Get(() => book.ReadCANTelemetricDataReportCommand.CanExecute(null)));
            Do(() => book.ReadCANTelemetricDataReportCommand.Execute(null));
            var report = Get(() => book.CANTelemetricDataReport);
            // 364.9 km in total, compared to one decimal place. The moving average must be above
            // the overall average.
            Assert.Equal(364.9, report.KmLengthTotal, 1);
            Assert.True(report.MovingSpeedAverageKmH > report.SpeedAverageKmH);
            // The chart data holds 11 items. Exactly one position lies over the RPM limit, and the
            // column flag is checked for this vehicle.
            Assert.Equal(11, Get(() => book.CANReportChartData.TotalItemCount));
            // The Level vehicle's position over the RPM warning limit, in Austria on 13 May.
            Assert.Equal(175200120, Get(() => book.EngineRPMLimitExceededList.Single().LatitudeMs));
            // The rides through states show the CAN distance of this CAN vehicle.
            Assert.True(Get(() => book.RidesBook_RidesThroughState_Column9_SI_VisibleEx));
        }
    
        /// <summary>Imports a CCS transactions file up to the card choice; returns the card dialog.</summary>
        private SelectPaymentCardsViewModel ImportUpToTheCardChoice(RidesBookViewModel book)
        {
            // Writes one transaction line: card number, time, volume and amount, separated by
            // semicolons; the volume 45.5 becomes the receipt's FuelVolumeTotalL.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ccs_" + Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllText(path, "7005 0012 3456 7890;2024-05-13 12:00;45.5;1820\n");
            // Replaces the open dialog's ChooseFiles hook with the written file. The command
            // parameter names the file format, and the card dialog is returned before any card is
            // chosen.
            System.Windows.Controls.OpenFileDialog.ChooseFiles = d => new[] { path };
            Do(() => book.ImportPaymentCardDataCommand.Execute("CCS"));
            return (SelectPaymentCardsViewModel)Get(() => TopWindow().DataContext);
        }

        [Fact]
        public void CardTransactionsBecomeFuelReceipts_NoCardChosenSaysSo()
        {
            var book = Open(OCTAVIA);
            var cards = ImportUpToTheCardChoice(book);
            // OK without a chosen card shows the catalog message; the message window is then
            // closed so a second import can run.
            Do(() => cards.CloseOkCommand.Execute(null));
            Assert.Equal(Catalog.Msg_AnyPaymentCardForDataImportSelected, Msg());
            Do(() => TopWindow().DialogResult = true);

            cards = ImportUpToTheCardChoice(book);
            // Choosing the file's only card imports its transaction as one fuel receipt for the
            // vehicle whose book is open.
            Do(() => { cards.PaymentCards.Single().IsSelected = true; cards.CloseOkCommand.Execute(null); });
            Assert.Equal(Catalog.Msg_ImportPaymentCardsDataSuccessful, Msg());
            var receipt = (RidesBookDeviceFuelAccountingReceipt)ServerStandIn.Data.AccountingReceipts.Single();
            Assert.Equal(OCTAVIA, receipt.DeviceID);
            Assert.Equal(45.5, receipt.FuelVolumeTotalL);
            Assert.Single(Get(() => book.AccountingReceipts));
        }
    
        [Fact]
        public void SelectedRidesBecomeAGuardedRouteInTheConfig_AnEmptyDescriptionIsRefused()
        {
            var book = Open(OCTAVIA);
            SelectRides(book, 0);
            Do(() => book.CreateGuardedRouteFromRideCommand.Execute(null));
            var route = (GuardedRouteFromArchiveDataViewModel)Get(() => TopWindow().DataContext);
            // The composite picker's date part follows SelectedDateTime. Changing the time part
            // alone keeps the date and replaces only the time.
            var picker = Get(() => (DateTimePicker)TopWindow().FindName("_beginTime"));
            Do(() => picker.SelectedDateTime = new DateTime(2024, 5, 13, 14, 30, 0));
            Assert.Equal(new DateTime(2024, 5, 13), Get(() => ((DatePicker)picker.FindName("_datePicker")).SelectedDate));
            Do(() => ((TimePicker)picker.FindName("_timePicker")).Value = new DateTime(1, 1, 1, 8, 15, 0));
            Assert.Equal(new DateTime(2024, 5, 13, 8, 15, 0), Get(() => picker.SelectedDateTime));
            // OK stays disabled while the route description is empty.
            Assert.False(Get(() => route.CloseOkCommand.CanExecute(null)));
            Do(() => { route.GuardedRouteDescription = "Praha – Brno (jízda)"; route.CloseOkCommand.Execute(null); });

            // Saving switches the workspace to its config tab.
            var workspace = (WorkspacePageViewModel)Resolve<IWorkspacePageViewModel>();
            Assert.Same(Get(() => workspace.View.ConfigTab), Get(() => workspace.SelectedTabItem));
            // The route saved on the server has 3 definition points. The first point's X equals
            // the longitude of a stored position of the ride's vehicle.
            var saved = ServerStandIn.Data.Routes.Single(r => r.Description == "Praha – Brno (jízda)");
            Assert.Equal(3, saved.RouteDefinitionPoints.Count);
            Assert.Contains(ServerStandIn.Data.Positions, p => p.DeviceID == OCTAVIA && p.LongitudeMs == saved.RouteDefinitionPoints[0].X);
            var config = (ConfigViewModel)Resolve<IConfigViewModel>();
            // The config view model lists 3 routes once the new route is saved.
            Assert.Equal(3, Get(() => config.RoutesList.Count));
        }
    }
}
