using System;
using System.Linq;
using System.ServiceModel.PollingDuplex;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Host;
using Xunit;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Dialogs
{
    /// <summary>The About box, the help, the after-login notices and the payment cards.</summary>
    public class DialogsTests : ClientTest
    {
        /// <summary>
        /// Login query for the second test account. The notice tests rely on this account getting
        /// the newsletter reminder and the new-web notice right after login.
        /// </summary>
        private const string PETR = "USER=petr&PASSWORD=petr123&AUTOLOGIN";

        private static readonly Guid Tatra = new Guid("20000000-0000-0000-0000-000000000003");

        /// <summary>
        /// Starts the program after ending the server sessions that earlier hosts left open: a push
        /// to such a session (WebUserChanged) is never taken and the host never becomes idle.
        /// </summary>
        private new ClientHost Start(string query = ANNA, bool outOfBrowser = false, bool freshData = true)
        {
            // ToList takes a snapshot first, so the loop does not enumerate Sessions while Close
            // may be changing it.
            foreach (var session in InProcessServiceHost.Sessions.ToList())
                session.Close();
            return base.Start(query, outOfBrowser, freshData);
        }

        /// <summary>
        /// Resolved from the container on each read and cast to the concrete view model, whose
        /// commands the tests execute.
        /// </summary>
        private WorkspacePageViewModel Workspace { get { return (WorkspacePageViewModel)Resolve<IWorkspacePageViewModel>(); } }

        /// <summary>The open dialog whose view model is a T (the view's DataContext), or null.</summary>
        private T Dialog<T>() where T : class
        {
            // LastOrDefault takes the last matching entry of OpenWindows. Null means no open
            // dialog has a DataContext of that type, which the tests use to check that a dialog
            // closed.
            return Get(() => ChildWindow.OpenWindows.Select(w => w.DataContext).OfType<T>().LastOrDefault());
        }

        private string TopMessage()
        {
            // Reads the element named _msg in the top window, which is the message popup's text.
            // It fails with an exception if the top window has no such element.
            return Get(() => ((TextBlock)TopWindow().FindName("_msg")).Text);
        }

        private static WebUser ServerUser(string name)
        {
            return ServerStandIn.Data.FindUserByName(name);
        }

        [Fact]
        public void TheAboutBoxShowsTheApplicationsVersion()
        {
            Start(ANNA);
            var workspace = Workspace;
            Do(() => workspace.AboutCommand.Execute(null));
            var about = Dialog<AboutBoxViewModel>();
            Assert.NotNull(about);
            // The expected value is taken from the assembly that holds AboutBoxViewModel, so the
            // test keeps passing when that version changes.
            Assert.Equal(typeof(AboutBoxViewModel).Assembly.GetName().Version.ToString(), Get(() => about.ApplicationVersion));
        }

        [Fact]
        public void ReadingTheHelpShowsWhatsNewAndTheServerRecordsIt()
        {
            Start(ANNA);
            var workspace = Workspace;
            // Taken before the command runs, so the view time the server records during the
            // command must be at or after this instant.
            DateTime before = DateTime.UtcNow;
            Do(() => workspace.HelpCommand.Execute(null));
            var help = Dialog<HelpViewModel>();
            Assert.NotNull(help);
            Assert.NotEmpty(Get(() => help.Functions));
            Assert.True(ServerUser("anna").SlGuiHelpViewedLastTimeGMT >= before);
        }

        [Fact]
        public void TheNewsletterReminderActivates_NotWithoutAnEmail()
        {
            Start(PETR);
            var reminder = Dialog<NewsletterSettingsReminderViewModel>();
            Assert.NotNull(reminder);
            // With no newsletter email entered, OK is disabled. Executing it anyway must leave the
            // same dialog open and the server's newsletter flag off.
            Assert.False(Get(() => reminder.CloseOkCommand.CanExecute(null)));
            Do(() => reminder.CloseOkCommand.Execute(null));
            Assert.Same(reminder, Dialog<NewsletterSettingsReminderViewModel>());
            Assert.False(ServerUser("petr").NewsletterActive);

            // Setting the email and pressing OK in one Do closes the reminder and activates the
            // newsletter on the server with that address.
            Do(() => { reminder.NewsletterEmail = "petr@example.cz"; reminder.CloseOkCommand.Execute(null); });
            Assert.Null(Dialog<NewsletterSettingsReminderViewModel>());
            Assert.True(ServerUser("petr").NewsletterActive);
            Assert.Equal("petr@example.cz", ServerUser("petr").NewsletterEmail);
            // Activation moves the next reminder more than a year ahead.
            Assert.True(ServerUser("petr").NewsletterActivationReminderTimeGMT > DateTime.UtcNow.AddYears(1));
        }

        [Fact]
        public void TheNewsletterReminderIsPostponedOrCancelled()
        {
            Start(PETR);
            var reminder = Dialog<NewsletterSettingsReminderViewModel>();
            Do(() => reminder.ClosePostponeCommand.Execute(null));
            DateTime due = ServerUser("petr").NewsletterActivationReminderTimeGMT;
            // Postpone moves the reminder about a week ahead. A day's margin on each side allows
            // for the time between the command and this check.
            Assert.InRange(due, DateTime.UtcNow.AddDays(6), DateTime.UtcNow.AddDays(8));
            Assert.False(ServerUser("petr").NewsletterActive);
            Host.Dispose();

            // freshData: false keeps the postponed date from the first run, so no reminder may
            // appear at this login.
            Start(PETR, freshData: false);
            Assert.Null(Dialog<NewsletterSettingsReminderViewModel>());
            Host.Dispose();

            // A default start brings the data back to its initial state, so the reminder shows
            // again. Cancel then moves it more than a year away without activating the newsletter.
            Start(PETR);
            reminder = Dialog<NewsletterSettingsReminderViewModel>();
            Do(() => reminder.CloseCancelCommand.Execute(null));
            Assert.True(ServerUser("petr").NewsletterActivationReminderTimeGMT > DateTime.UtcNow.AddYears(1));
            Assert.False(ServerUser("petr").NewsletterActive);
        }

        [Fact]
        public void TheNewWebNoticeOnceConfirmedIsNotShownAgain()
        {
            Start(PETR);
            var notice = Dialog<NewWebNotificationViewModel>();
            Assert.NotNull(notice);
            // Confirmed is set before OK; the confirmation time checked next is only expected on
            // the server after both steps.
            Do(() => { notice.Confirmed = true; notice.CloseOkCommand.Execute(null); });
            Assert.NotNull(ServerUser("petr").SlNewWebNotificationNoticeConfirmationTimeGMT);
            Host.Dispose();

            // The confirmation time was written in the first run and is kept by freshData: false,
            // so the notice must not return.
            Start(PETR, freshData: false);
            Assert.Null(Dialog<NewWebNotificationViewModel>());
        }

        /// <summary>Logs anna in and opens the payment cards from the rides book (RidesBookViewModel.PaymentCardsManagementCommand).</summary>
        private PaymentCardsManagementViewModel OpenPaymentCards()
        {
            Start(ANNA);
            // The payment cards dialog is opened from the rides book, so the rides book view model
            // is resolved and cast to reach its command.
            var ridesBook = (RidesBookViewModel)Resolve<IRidesBookControlViewModel>();
            Do(() => ridesBook.PaymentCardsManagementCommand.Execute(null));
            return Dialog<PaymentCardsManagementViewModel>();
        }

        private PaymentCard ServerCard(string number)
        {
            return ServerStandIn.Data.PaymentCards.Single(c => c.CardNumber == number);
        }

        [Fact]
        public void PaymentCardsAreAddedEditedAndDeleted_AnEmptyNumberCannotBeSaved()
        {
            var cards = OpenPaymentCards();
            Assert.Equal(2, Get(() => cards.CardsView.Cast<PaymentCardInfo>().Count()));

            Do(() => cards.AddPaymentCardCommand.Execute(null));
            var edit = Dialog<EditPaymentCardViewModel>();
            // An empty card number disables OK. Executing it anyway must keep the same edit dialog
            // open.
            Assert.False(Get(() => edit.CloseOkCommand.CanExecute(null)));
            Do(() => edit.CloseOkCommand.Execute(null));
            Assert.Same(edit, Dialog<EditPaymentCardViewModel>());
            Do(() => { edit.CardNumber = "7005 0099 1111 2222"; edit.CloseOkCommand.Execute(null); });
            Assert.Equal(3, Get(() => cards.CardsView.Cast<PaymentCardInfo>().Count()));
            // The server stores the newly added card with type CCS for this number.
            Assert.Equal(PaymentCardType.CCS, ServerCard("7005 0099 1111 2222").CardType);

            // Selecting an existing card and running Edit opens a new edit dialog loaded with that
            // card's values.
            Do(() => cards.SelectedCard = cards.Cards.Single(c => c.Card.CardNumber == "7005 0012 3456 7890"));
            Do(() => cards.EditPaymentCardCommand.Execute(null));
            edit = Dialog<EditPaymentCardViewModel>();
            Assert.Equal("Octavia", Get(() => edit.Description));
            Do(() => { edit.Description = "Octavia Combi"; edit.CloseOkCommand.Execute(null); });
            Assert.Equal("Octavia Combi", ServerCard("7005 0012 3456 7890").Description);
            // Changing the description keeps the card's single device assignment and updates the
            // selected card in the list.
            Assert.Single(ServerCard("7005 0012 3456 7890").DeviceIDs);
            Assert.Equal("Octavia Combi", Get(() => cards.SelectedCard.Card.Description));

            Do(() => cards.DeletePaymentCardCommand.Execute(null));
            // Delete first asks for confirmation, and Yes in the top window carries it out.
            Do(() => ((MessageBoxPopUpQuestion)TopWindow()).YesCommand.Execute(null));
            // Deletion marks the card IsDeleted on the server and in the list rather than dropping
            // it, and a deleted card can no longer be edited.
            Assert.True(ServerCard("7005 0012 3456 7890").IsDeleted);
            Assert.True(Get(() => cards.SelectedCard.Card.IsDeleted));
            Assert.False(Get(() => cards.EditPaymentCardCommand.CanExecute(null)));
        }

        [Fact]
        public void ACardIsAssignedToAVehicleAndTakenOff_AVehicleThatHasItAlreadyIsRefused()
        {
            var cards = OpenPaymentCards();
            Do(() => cards.SelectedCard = cards.Cards.Single(c => c.Card.CardNumber == "7077 1200 0045 6612"));
            Do(() => cards.SelectedDeviceForAssign = cards.Devices.Single(d => d.DeviceID == Tatra));
            Do(() => cards.AssignPaymentCardToDeviceCommand.Execute(null));
            // The server card and the dialog's AssignedDevices both hold exactly the one vehicle.
            Assert.Equal(new[] { Tatra }, ServerCard("7077 1200 0045 6612").DeviceIDs);
            Assert.Equal(new[] { Tatra }, Get(() => cards.AssignedDevices.Select(d => d.DeviceID).ToArray()));

            // Assigning the same vehicle a second time is refused with a message popup, which
            // setting DialogResult then closes.
            Do(() => cards.AssignPaymentCardToDeviceCommand.Execute(null));
            Assert.Equal(Catalog.Msg_DeviceIsAlreadyAssignedToPaymentCard, TopMessage());
            Do(() => TopWindow().DialogResult = true);

            // AssignedDevices holds only the vehicle assigned above, so Single picks it for
            // removal.
            Do(() => cards.SelectedDeviceForRemove = cards.AssignedDevices.Single());
            Do(() => cards.RemovePaymentCardFromDeviceCommand.Execute(null));
            Assert.Empty(ServerCard("7077 1200 0045 6612").DeviceIDs);
            Assert.Empty(Get(() => cards.AssignedDevices));
        }
    }
}
