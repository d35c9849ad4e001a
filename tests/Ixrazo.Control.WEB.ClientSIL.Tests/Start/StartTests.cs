/*
 * Starts the client through Host and checks the login page, the workspace and the way between
 * them: login, auto and remembered login, language, out-of-browser install and update, logout,
 * permissions, inactivity, the after-login notice and the locked workspace. ActivePage tells which
 * page is shown from the type name of the single child in the app page's _mainContent grid. LogIn
 * fills the main page view model and runs its login command in one UI-thread step. Tests that
 * prepare server data call ResetData themselves and pass freshData false, so Start keeps their
 * edits. Several tests dispose the host and start again within one test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Host;
using Ixrazo.Utils.Silverlight.Interface;
using Xunit;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Start
{
    /// <summary>The login page and the workspace, from the program's start.</summary>
    public class StartTests : ClientTest
    {
        /// <summary>
        /// Resolved anew on each read, so after a restart it belongs to the new program.
        /// </summary>
        private MainPageViewModel MainPage { get { return (MainPageViewModel)Resolve<IViewModel<IMainPageView>>(); } }

        private WorkspacePageViewModel Workspace { get { return (WorkspacePageViewModel)Resolve<IWorkspacePageViewModel>(); } }

        private string ActivePage()
        {
            // Single throws unless the grid holds exactly one child; callers match MainPage by
            // prefix and WorkspacePage exactly.
            return Get(() => ((Grid)((AppPage)Host.App.RootVisual).FindName("_mainContent")).Children.Single().GetType().Name);
        }

        private void LogIn(string user, string password, bool remember = false)
        {
            var main = MainPage;
            // All fields are set and the command run in one Do, so the login sees them together
            // and the test waits until the program is idle.
            Do(() =>
            {
                main.UserName = user;
                main.UserPassword = password;
                main.RememberUserLogin = remember;
                main.LoginCommand.Execute(null);
            });
        }

        [Fact]
        public void LoggingInOpensTheWorkspace_AWrongPasswordShowsLoginFailed()
        {
            // An empty query appends no "?", so there is no auto-login and the login page shows.
            Start("");
            Assert.StartsWith("MainPage", ActivePage());

            LogIn("anna", "wrong");
            Assert.StartsWith("MainPage", ActivePage());
            Assert.Equal(Catalog.Msg_LoginFailed, Get(() => ((TextBlock)TopWindow().FindName("_msg")).Text));
            // Closing the failure dialog lets later checks of TopWindow see newer dialogs.
            Do(() => TopWindow().DialogResult = true);

            LogIn("anna", "anna123");
            Assert.Equal("WorkspacePage", ActivePage());
            Assert.Equal("anna", Get(() => Resolve<IClientViewModelServices>().Server.CurrentUser.Name));
        }

        [Fact]
        public void AutoLoginAndTheRememberedLoginLogInWithoutTheButton()
        {
            // ANNA's query carries AUTOLOGIN, so the workspace opens with no button press.
            Start(ANNA);
            Assert.Equal("WorkspacePage", ActivePage());
            Host.Dispose();

            Start("");
            LogIn("petr", "petr123", remember: true);
            Assert.Equal("WorkspacePage", ActivePage());
            Host.Dispose();

            // The third start has no credentials in its query yet reaches the workspace as the
            // second user: the remembered login was kept in this test's storage directory, which
            // all three starts share.
            Start("");
            Assert.Equal("WorkspacePage", ActivePage());
            Assert.Equal("petr", Get(() => Resolve<IClientViewModelServices>().Server.CurrentUser.Name));
        }

        [Fact]
        public void ChoosingALanguageSwitchesTheUICulture()
        {
            Start("");
            var main = MainPage;
            Do(() => main.SelectedLanguage = SupportedLanguages.de);
            // The UI culture follows each choice, to German and back to English.
            Assert.Equal("de", Get(() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName));
            Do(() => main.SelectedLanguage = SupportedLanguages.en);
            Assert.Equal("en", Get(() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName));
        }

        [Fact]
        public void InstallingOutOfBrowserHidesTheInstallButton()
        {
            Start("");
            var main = MainPage;
            Assert.Equal(Visibility.Visible, Get(() => main.InstallAppOOBCommandVisible));
            Do(() => main.InstallAppOOBCommand.Execute(null));
            Assert.Equal(InstallState.Installed, Get(() => Host.App.InstallState));
            // Once installed, the install command is hidden.
            Assert.Equal(Visibility.Collapsed, Get(() => main.InstallAppOOBCommandVisible));
        }

        [Fact]
        public void OutOfBrowserANewerServerVersionIsNoticedAndTheWindowClosesForTheUpdate()
        {
            ServerStandIn.ResetData();
            // Raising the major version on the server, with freshData false below, makes the
            // server report a newer client than the one running.
            ServerStandIn.Data.ClientVersion.Major += 1;
            Start("", outOfBrowser: true, freshData: false);
            var main = MainPage;
            Assert.Equal(Visibility.Visible, Get(() => main.NewVersionNoticeVisible));
            Assert.True(Get(() => main.DownloadNewOOBVersionCommand.CanExecute(null)));
            Do(() => main.DownloadNewOOBVersionCommand.Execute(null));
            // Downloading the update closes the out-of-browser main window.
            Assert.True(Get(() => Host.App.MainWindow.IsClosed));
        }

        [Fact]
        public void LoggingOutReloadsTheLoginPage()
        {
            Start(ANNA);
            var workspace = Workspace;
            Do(() => workspace.LogoutCommand.Execute(null));
            // Logout navigates to a query containing LOGINMODE=LogOut, compared without regard to
            // case, and the login page comes back.
            Assert.Contains("LOGINMODE=LogOut", Host.PageAddress.Query, StringComparison.OrdinalIgnoreCase);
            Assert.StartsWith("MainPage", ActivePage());
            Assert.False(Get(() => Resolve<IClientViewModelServices>().Server.UserLoggedIn));
        }

        [Fact]
        public void TabsFollowThePermissions()
        {
            Start(ANNA);
            var workspace = Workspace;
            Assert.True(Get(() => workspace.MonitoringEnabled && workspace.RidesBookEnabled));
            Do(() => workspace.SelectedTabItem = workspace.View.RidesBookTab);
            Assert.Same(Get(() => workspace.View.RidesBookTab), Get(() => workspace.SelectedTabItem));
            Host.Dispose();

            ServerStandIn.ResetData();
            var petr = ServerStandIn.Data.FindUserByName("petr");
            petr.Permisions.Remove(Ixrazo.Control.Interface.MILAVIK.UserPermision.RidesBook);
            petr.Permisions.Remove(Ixrazo.Control.Interface.MILAVIK.UserPermision.ViewRidesBook);
            // Both rides-book permissions are removed before this auto-login, so only the rides
            // book is disabled while monitoring stays on.
            Start("USER=petr&PASSWORD=petr123&AUTOLOGIN", freshData: false);
            Assert.False(Get(() => Workspace.RidesBookEnabled));
            Assert.True(Get(() => Workspace.MonitoringEnabled));
        }

        [Fact]
        public void InactivityLogsOutAndTheLoginPageSaysWhy()
        {
            Start(ANNA);
            var processor = Resolve<IUserInactivityTimeoutProcessor>();
            // Calls the timeout directly instead of waiting for it.
            Do(() => processor.UserInactivityTimeoutPassed());
            Assert.StartsWith("MainPage", ActivePage());
            Assert.Equal(Catalog.Msg_UserAutomaticallyLoggedOutBecauseInactivity, Get(() => ((TextBlock)TopWindow().FindName("_msg")).Text));
            Host.Dispose();

            // Out of browser the login page comes back without a reload and says so too.
            Start("", outOfBrowser: true);
            LogIn("anna", "anna123");
            // AwaitWindow waits for the dialog that login can still open after the program went
            // idle; it is closed so the later TopWindow is the logout message.
            var notice = AwaitWindow();
            Do(() => notice.DialogResult = true);
            processor = Resolve<IUserInactivityTimeoutProcessor>();
            Do(() => processor.UserInactivityTimeoutPassed());
            Assert.StartsWith("MainPage", ActivePage());
            Assert.Equal(Catalog.Msg_UserAutomaticallyLoggedOutBecauseInactivity, Get(() => ((TextBlock)TopWindow().FindName("_msg")).Text));
        }

        [Fact]
        public void TheAfterLoginNoticeShowsOnceAndTheServerRecordsIt()
        {
            ServerStandIn.ResetData();
            var anna = ServerStandIn.Data.FindUserByName("anna");
            anna.SlGuiNewFunctionUserNoticeTimeGMT = DateTime.UtcNow;
            // The new-function notice time is set to now and the all-functions notice time to a
            // day back, so the all-functions text is the one expected below.
            anna.SlGuiDoYouKnowAllFunctionsNoticeTimeGMT = DateTime.UtcNow.AddDays(-1);
            Start(ANNA, freshData: false);
            Assert.Contains("Border #_afterLoginNoticeBorder", Host.Screen().Split('\n').Select(l => l.Trim()));
            Assert.Equal(Visibility.Visible, Get(() => Workspace.NewFunctionWarningVisibility));
            Assert.Equal(Catalog.Border_Workspace_DoYouKnowAllFunctions, Get(() => Workspace.NewFunctionWarningText));
            // The server's stored notice time now lies past the current time, which shows the
            // client recorded the notice.
            Assert.True(ServerStandIn.Data.FindUserByName("anna").SlGuiDoYouKnowAllFunctionsNoticeTimeGMT > DateTime.UtcNow);
            Host.Dispose();

            Start(ANNA, freshData: false);
            // The second start keeps that stored time (freshData false), so the notice stays
            // hidden.
            Assert.Equal(Visibility.Collapsed, Get(() => Workspace.NewFunctionWarningVisibility));
        }

        [Fact]
        public void ABadPayersWorkspaceIsLocked()
        {
            // This user's auto-login still reaches the workspace, but access to it is disabled.
            Start("USER=karel&PASSWORD=karel123&AUTOLOGIN");
            Assert.Equal("WorkspacePage", ActivePage());
            Assert.True(Get(() => Workspace.AccessGenerallyDisabled));
            Host.Dispose();

            Start(ANNA);
            Assert.False(Get(() => Workspace.AccessGenerallyDisabled));
        }
    }
}
