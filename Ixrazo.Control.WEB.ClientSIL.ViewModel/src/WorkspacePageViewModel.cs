/*
 * Drives the main workspace page after login. The constructor takes the monitoring, rides book and
 * config views from the GUI services, and uses the current user's stored timestamps, permissions
 * and the client mode to decide which notices and popups to show. It also starts a version check
 * when the login was automatic or remembered. Server replies arrive through completion callbacks
 * that first re-post themselves onto the UI dispatcher, then detach from the service event so each
 * request is handled once. Logout, about and help commands are built lazily, and Reinitialize
 * resets the tab selection and header and re-announces every property to the view.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using LBO = Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
  [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
  public class WorkspacePageViewModel : ViewModelBase, IWorkspacePageViewModel, IReinitializable
  {
    /// <summary>
    /// Lock used only while the three commands are created lazily, so concurrent first reads of a
    /// command property share one RelayCommand.
    /// </summary>
    private Object syncObj = new Object();

    /// <summary>
    /// Holds the non-visual client services: server and free-server proxies, local storage, client
    /// mode and page reloading.
    /// </summary>
    private ViewModel.Interface.IClientViewModelServices clientServices;
    /// <summary>
    /// Supplies the child view models, popups and message boxes that this page shows or embeds.
    /// </summary>
    private ISilViewModelGuiServices clientGuiServices;
    /// <summary>
    /// Used only to ask whether the application runs out of browser, which changes the new-web
    /// popup and the version notice text.
    /// </summary>
    private Ixrazo.Utils.Silverlight.Interface.ISilverlightCurrentAppServices currentAppServices;

    #region Constructors
    public WorkspacePageViewModel( IWorkspacePageView extView, Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extUIDispatcher, Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector extInactivityDetector, Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider extUserInactivityConfig, Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, ViewModel.Interface.IClientViewModelServices extClientServices,ISilViewModelGuiServices extClientGuiServices, Ixrazo.Utils.Silverlight.Interface.ISilverlightCurrentAppServices extCurrentAppServices )
      : base( extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor )
    {
      // Both service objects are dereferenced throughout the class, so a missing one is rejected
      // here rather than failing later in a callback.
      if(extClientServices == null)
        throw new ArgumentNullException( "extClientServices" );
      if(extClientGuiServices == null)
        throw new ArgumentNullException( "extClientGuiServices" );

      clientServices = extClientServices;
      clientGuiServices = extClientGuiServices;
      currentAppServices = extCurrentAppServices;

      // Kept in a local because the user snapshot and the two notice-time updates below all go
      // through the same server object.
      ViewModel.Interface.IServerServices serverServices = clientServices.Server;

      // Each handler is stored in a field as a plain delegate and wrapped once. The wrapper's
      // member is what gets attached to a service event. The field keeps the delegate reachable
      // for as long as this view model exists.
      logoutCompletedCallbackReference = new EventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.LogoutCompletedEventArgs>( this.LogoutCompletedCallback );
      onLogoutCompletedWeakEventHandler = new WeakReferenceEventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.LogoutCompletedEventArgs>( this.logoutCompletedCallbackReference );

      onCurrentUserChangedReference = new Action<LBO.WebUser>( this.OnCurrentUserChanged );
      onCurrentUserChangedWeakEvent = new WeakReferenceEvent<LBO.WebUser>( this.onCurrentUserChangedReference );
      // Only the user-changed subscription is attached immediately. The logout, newsletter and
      // version handlers are attached just before the matching request is sent.
      extClientServices.OnCurrentUserChanged += this.onCurrentUserChangedWeakEvent.Event;

      newsletterSettingsFinishedReference = new Action<INewsletterSettingsReminderViewModel, MessageBoxResult>( this.newsletterSettingsFinished );
      newsletterSettingsFinishedWeakEvent = new WeakReferenceEvent<INewsletterSettingsReminderViewModel, MessageBoxResult>( this.newsletterSettingsFinishedReference );

      newWebNotificationViewModelFinishedReference = new Action<INewWebNotificationViewModel, MessageBoxResult>( this.newWebNotificationViewModelFinished );
      newWebNotificationViewModelFinishedWeakEvent = new WeakReferenceEvent<INewWebNotificationViewModel, MessageBoxResult>( this.newWebNotificationViewModelFinishedReference );

      serverChangeNewsletterSettingsCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>( this.serverChangeNewsletterSettingsCompleted );
      serverChangeNewsletterSettingsCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>( this.serverChangeNewsletterSettingsCompletedReference );


      getVersionCompletedCallbackReference = new EventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GetVersionCompletedEventArgs>( this.GetVersionCompletedCallback );
      onGetVersionCompletedWeakEventHandler = new WeakReferenceEventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GetVersionCompletedEventArgs>( this.getVersionCompletedCallbackReference );



      // The child views are fetched once here and exposed as properties, so the page hosts the
      // same instances for its whole life.
      MonitoringView = clientGuiServices.MonitoringControlViewModel.View;

      IRidesBookControlViewModel ridesBookControlViewModel = clientGuiServices.RidesBookControlViewModel;

      onRidesBookOpenCallbackReference = new Action<WatchedDevice>( this.OnRidesBookOpen );
      onRidesBookOpenWeakEvent = new WeakReferenceEvent<WatchedDevice>( this.onRidesBookOpenCallbackReference );
      // Every time the rides book opens a device, OnRidesBookOpen rewrites the tab header.
      ridesBookControlViewModel.OnRidesBookOpen += this.onRidesBookOpenWeakEvent.Event;

      RidesBookView = ridesBookControlViewModel.View;

      ConfigView = clientGuiServices.ConfigControlViewModel.View;

      // Read once; the notice decisions below use this snapshot and not a later value.
      Ixrazo.Control.Interface.MILAVIK.WebUser currentUser = serverServices.CurrentUser;
      if(currentUser != null)
      {
        // Compares calendar dates in UTC, so the new-function check runs at most once per UTC day.
        // If the last notice was yesterday, this branch is taken. If it was earlier today, the
        // else branch below is taken instead.
        if(currentUser.SlGuiNewFunctionUserNoticeTimeGMT.Date < DateTime.Now.ToUniversalTime().Date)
        {
          IHelpViewModel helpViewModel = clientGuiServices.HelpViewModel;
          
          // A function counts as new only if its date falls within the last seven days. For
          // example, a function added four days ago passes, one added ten days ago does not, and
          // the warning stays collapsed.
          if(helpViewModel.NewestFunctionTimeGMT.Date > DateTime.Now.AddDays( -7 ).ToUniversalTime().Date)
          {
            // Shows the warning only if the user has not opened help since that function was
            // added. Help last viewed ten days ago against a function four days old gives Visible;
            // help viewed yesterday gives Collapsed.
            if(currentUser.SlGuiHelpViewedLastTimeGMT.Date < helpViewModel.NewestFunctionTimeGMT.Date)
            {
              NewFunctionWarningVisibility = Visibility.Visible;
              NewFunctionWarningText = Catalog.Border_Workspace_NewFunctionWarning;
              // Stores today as the notice time on the server, so the first condition fails on the
              // next login the same day and the warning is not repeated.
              serverServices.UpdateNewFunctionUserNoticeTimeGMTAsync();
            }
            else
              NewFunctionWarningVisibility = Visibility.Collapsed;
          }
          else
            NewFunctionWarningVisibility = Visibility.Collapsed;
        }
        else
        {
          // Unlike the branches above, this compares full UTC timestamps, not dates. The "do you
          // know all functions" text appears once the stored time has passed, and the server call
          // moves that time forward.
          if(currentUser.SlGuiDoYouKnowAllFunctionsNoticeTimeGMT < DateTime.Now.ToUniversalTime())
          {
            NewFunctionWarningVisibility = Visibility.Visible;
            NewFunctionWarningText = Catalog.Border_Workspace_DoYouKnowAllFunctions;
            serverServices.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync();
          }
          else
            NewFunctionWarningVisibility = Visibility.Collapsed;
        }

        // The newsletter reminder is offered only to users who have no active newsletter and hold
        // the SendEmails permission. It appears once their reminder time has passed.
        if(!currentUser.NewsletterActive && currentUser.Permisions.Contains( UserPermision.SendEmails ))
        {
          // Newsletter
          if(DateTime.Now.ToUniversalTime() > currentUser.NewsletterActivationReminderTimeGMT)
          {
            INewsletterSettingsReminderViewModel newsletterSettingsReminderVM = clientGuiServices.NewsletterSettingsReminderViewModel;
            // The handler is attached before Show so the close result is never missed;
            // newsletterSettingsFinished detaches it and disposes the popup view model.
            newsletterSettingsReminderVM.OnViewClosed += newsletterSettingsFinishedWeakEvent.Event;
            newsletterSettingsReminderVM.View.Show();
          }

        }

        // Demo, test and training modes never show the new-web link. Every other mode shows it and
        // may also pop up the notification.
        switch(clientServices.ClientMode)
        {
          case ClientModes.Demo:
          case ClientModes.Test:
          case ClientModes.Training:
            NewWebLinkVisibility = Visibility.Collapsed;
          break;

          default:
            NewWebLinkVisibility = Visibility.Visible;
            // The notification popup is skipped when running out of browser, and also skipped once
            // the user has a stored confirmation time.
            if(currentAppServices.IsRunningOutOfBrowser)
              break;

            if(currentUser.SlNewWebNotificationNoticeConfirmationTimeGMT.HasValue)
              break;

            INewWebNotificationViewModel newWebNotificationVM = clientGuiServices.NewWebNotificationViewModel;

            // Attached before Show; newWebNotificationViewModelFinished records the confirmation
            // on the server when the user confirmed.
            newWebNotificationVM.OnViewClosed += newWebNotificationViewModelFinishedWeakEvent.Event;

            newWebNotificationVM.View.Show();

            break;
        }//switch
      }//if currentUser != null
      else
      {
        // Without a user, both the warning and the new-web link are hidden and no popups open.
        NewFunctionWarningVisibility = Visibility.Collapsed;
        NewWebLinkVisibility = Visibility.Collapsed;
      }//if currentUser != null else

      // The version check starts only for an automatic or remembered login. The handler is
      // attached before the async call so an early completion is still caught.
      if(clientServices.InitialAutoLogin || clientServices.LocalStorage.RememberUserLogin)
      {
        clientServices.ServerFree.GetVersionCompleted += onGetVersionCompletedWeakEventHandler.EventHandler;

        clientServices.ServerFree.GetVersionAsync();
      }


    }
    #endregion //Constructors

    #region MonitoringView
    /// <summary>
    /// Backing field for the embedded monitoring view, set once in the constructor.
    /// </summary>
    private Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringView _monitoringView;
    public Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringView MonitoringView
    {
      get
      {
        // Reads lock on the instance, while the setter does not lock; the setter is private and
        // used only in the constructor.
        lock(this)
        {
          return _monitoringView;
        }
      }
      private set
      {
        // The change notification is raised only when a different reference is assigned.
        if(value != _monitoringView)
        {
          _monitoringView = value;
          CallPropertyChanged( "MonitoringView" );
        }
      }
    }
    #endregion //MonitoringView

    #region RidesBookView
    /// <summary>
    /// Backing field for the embedded rides book view, set once in the constructor.
    /// </summary>
    private Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookView _ridesBookView;
    public Ixrazo.Control.WEB.ClientSIL.Interface.IRidesBookView RidesBookView
    {
      get
      {
        lock(this)
        {
          return _ridesBookView;
        }
      }
      private set
      {
        // Change notification is raised only when a different view reference is assigned.
        if(value != _ridesBookView)
        {
          _ridesBookView = value;
          CallPropertyChanged( "RidesBookView" );
        }
      }
    }
    #endregion //RidesBookView

    #region ConfigView
    /// <summary>
    /// Backing field for the embedded config view, set once in the constructor.
    /// </summary>
    private Ixrazo.Control.WEB.ClientSIL.Interface.IConfigView _configView;
    public Ixrazo.Control.WEB.ClientSIL.Interface.IConfigView ConfigView
    {
      get
      {
        lock(this)
        {
          return _configView;
        }
      }
      private set
      {
        // Change notification is raised only when a different view reference is assigned.
        if(value != _configView)
        {
          _configView = value;
          CallPropertyChanged( "ConfigView" );
        }
      }
    }
    #endregion //ConfigView

    #region Logout
    /// <summary>
    /// Created on first read of LogoutCommand and reused afterwards.
    /// </summary>
    private RelayCommand _logoutCommand;

    public RelayCommand LogoutCommand
    {
      get
      {
        // The null check and the creation sit together under syncObj, so two first reads cannot
        // build two commands.
        lock(syncObj)
        {
          if(_logoutCommand == null)
            _logoutCommand = new RelayCommand( this.Logout,
              this.CanLogout );
        }

        return _logoutCommand;
      }
    }

    /// <summary>
    /// Handles the server's logout reply. It can be raised off the UI thread, so it re-posts itself
    /// through the dispatcher and returns; the second call runs the body on the UI thread.
    /// </summary>
    private void LogoutCompletedCallback( object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.LogoutCompletedEventArgs e )
    {
      if(!UIDispatcher.CheckAccess())
      {
        try
        {
          // Any exception while queuing the call is swallowed, and the logout result is then not
          // processed.
          UIDispatcher.BeginInvoke( new Action<object, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.LogoutCompletedEventArgs>( this.LogoutCompletedCallback ), sender, e );
        }
        catch
        {
        }
        return;
      }//if UIDispatcher.CheckAccess

      // Logout attaches this handler on every call, so detaching it here keeps later logouts from
      // running the handler more than once.
      clientServices.Server.LogoutCompleted -= onLogoutCompletedWeakEventHandler.EventHandler;

      // Clearing the remembered login makes the reloaded login page ask for credentials instead of
      // logging in again.
      clientServices.LocalStorage.RememberUserLogin = false;

      // Reloads the application at the login page in log-out mode; nothing else runs on this view
      // model after this line.
      clientServices.ReloadToLoginPage( LoginModes.LogOut );

    }

    /// <summary>
    /// Delegate and wrapper for the logout reply. The wrapper is attached only while a logout
    /// request is pending.
    /// </summary>
    private EventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.LogoutCompletedEventArgs> logoutCompletedCallbackReference;
    private WeakReferenceEventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.LogoutCompletedEventArgs> onLogoutCompletedWeakEventHandler;

    /// <summary>
    /// Delegate and wrapper for the rides book open event. The wrapper is attached in the
    /// constructor and detached in OnDispose.
    /// </summary>
    private Action<WatchedDevice> onRidesBookOpenCallbackReference;
    private WeakReferenceEvent<WatchedDevice> onRidesBookOpenWeakEvent;

    /// <summary>
    /// Delegate and wrapper for current user changes. The wrapper is attached in the constructor.
    /// </summary>
    private Action<LBO.WebUser> onCurrentUserChangedReference;
    private WeakReferenceEvent<LBO.WebUser> onCurrentUserChangedWeakEvent;

    /// <summary>
    /// Both access properties are computed from the current user, so a user change only needs to
    /// raise their notifications; the user argument is not used.
    /// </summary>
    private void OnCurrentUserChanged( LBO.WebUser extUser )
    {
      CallPropertyChanged( "AccessGenerallyDisabledMessage" );
      CallPropertyChanged( "AccessGenerallyDisabled" );
    }

    #region NewsletterSettings

    /// <summary>
    /// Delegate and wrapper attached to the newsletter reminder popup's close event.
    /// </summary>
    private Action<INewsletterSettingsReminderViewModel, MessageBoxResult> newsletterSettingsFinishedReference;
    private WeakReferenceEvent<INewsletterSettingsReminderViewModel, MessageBoxResult> newsletterSettingsFinishedWeakEvent;

    /// <summary>
    /// Maps the popup result to a server call. OK enables the newsletter for the entered address,
    /// Yes postpones the reminder, and any other result, such as No, Cancel or None, cancels the
    /// reminder.
    /// </summary>
    private void newsletterSettingsFinished( INewsletterSettingsReminderViewModel extVM, MessageBoxResult extResult )
    {
      try
      {
        switch(extResult)
        {
          case MessageBoxResult.OK:
            // The completion handler is attached only for the enable request, because only that
            // reply is checked for errors.
            clientServices.Server.ChangeNewsletterSettingsCompleted += serverChangeNewsletterSettingsCompletedWeakEventHandler.EventHandler;
            clientServices.Server.ChangeNewsletterSettingsAsync( true, extVM.NewsletterEmail );
            break;

          case MessageBoxResult.Yes:
            clientServices.Server.PostponeUserNewsletterSettingsReminderAsync();
            break;

          default:
            clientServices.Server.CancelUserNewsletterSettingsReminderAsync();
            break;
        }//switch
      }
      finally
      {
        // Runs even if a server call throws, so the popup view model is always detached and
        // disposed, and a later popup gets a fresh instance.
        extVM.OnViewClosed -= newsletterSettingsFinishedWeakEvent.Event;
        extVM.Dispose();
      }
    }

    #endregion NewsletterSettings

    #region NewWebNotificationViewModel

    /// <summary>
    /// Delegate and wrapper attached to the new-web notification popup's close event.
    /// </summary>
    private Action<INewWebNotificationViewModel, MessageBoxResult> newWebNotificationViewModelFinishedReference;
    private WeakReferenceEvent<INewWebNotificationViewModel, MessageBoxResult> newWebNotificationViewModelFinishedWeakEvent;

    private void newWebNotificationViewModelFinished( INewWebNotificationViewModel extVM, MessageBoxResult extResult )
    {

      // Only the popup's Confirmed flag matters, not the button result. A stored confirmation time
      // stops the popup from opening on later logins.
      if(extVM.Confirmed)
      {
        clientServices.Server.SetNewWebNotificationNoticeConfirmationTimeGMTAsync();
      }//extVM.Confirmed
    }

    #endregion NewWebNotificationViewModel

    /// <summary>
    /// Handles the reply to enabling the newsletter. It is re-posted to the UI thread first, like
    /// the other completion handlers.
    /// </summary>
    private void serverChangeNewsletterSettingsCompleted( object sender, AsyncCompletedEventArgs e )
    {
      if(!UIDispatcher.CheckAccess())
      {
        try
        {
          UIDispatcher.BeginInvoke( new Action<object, AsyncCompletedEventArgs>( this.serverChangeNewsletterSettingsCompleted ), sender, e );
        }
        catch
        {
        }
        return;
      }//if UIDispatcher.CheckAccess

      // Detached before the result is checked, so this handler runs once for each enable request.
      clientServices.Server.ChangeNewsletterSettingsCompleted -= this.serverChangeNewsletterSettingsCompletedWeakEventHandler.EventHandler;
      // On error, a message box is shown and the reminder is left active, so it can appear again
      // later.
      if(e.Error != null)
      {
        this.clientGuiServices.MessageBoxPopUpError( Catalog.Msg_ServerChangeNewsletterSettingsError );
        return;
      }

      // If the request was cancelled, the reminder is left as it is.
      if(e.Cancelled)
        return;

      // Only after a successful enable is the reminder cancelled on the server, so it stops
      // appearing.
      clientServices.Server.CancelUserNewsletterSettingsReminderAsync();
    }

    /// <summary>
    /// Delegate and wrapper for the enable reply, attached only while that request is pending.
    /// </summary>
    private EventHandler<System.ComponentModel.AsyncCompletedEventArgs> serverChangeNewsletterSettingsCompletedReference;
    private WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs> serverChangeNewsletterSettingsCompletedWeakEventHandler;


    /// <summary>
    /// Guards the unsubscribe below so repeated OnDispose calls detach the rides book handler only
    /// once.
    /// </summary>
    private bool alreadyDisposed;
    protected override void OnDispose( bool extDisposing )
    {
      // Base cleanup runs first, on every call, before the one-time local cleanup.
      base.OnDispose( extDisposing );

      if(!alreadyDisposed)
      {
        alreadyDisposed = true;
        // Of the constructor's subscriptions, only the rides book one is removed here.
        clientGuiServices.RidesBookControlViewModel.OnRidesBookOpen -= onRidesBookOpenWeakEvent.Event;
      }//if !alreadyDisposed
    }

    /// <summary>
    /// Re-checks CanLogout because Execute can be called without checking CanExecute. The reply
    /// handler is attached before the request is sent.
    /// </summary>
    private void Logout( object extParam )
    {
      if(!CanLogout( extParam ))
        return;

      clientServices.Server.LogoutCompleted += onLogoutCompletedWeakEventHandler.EventHandler;
      clientServices.Server.LogoutAsync();
    }

    /// <summary>
    /// Logout is allowed only while the server reports a logged-in user.
    /// </summary>
    private bool CanLogout( object extParam )
    {
      if(!clientServices.Server.UserLoggedIn)
        return false;
      return true;
    }

    #endregion //Logout

    #region About
    /// <summary>
    /// Created on first read of AboutCommand and reused afterwards.
    /// </summary>
    private RelayCommand _aboutCommand;

    public RelayCommand AboutCommand
    {
      get
      {
        // Same lazy creation under syncObj as the logout command.
        lock(syncObj)
        {
          if(_aboutCommand == null)
            _aboutCommand = new RelayCommand( this.About,
              this.CanAbout );
        }

        return _aboutCommand;
      }
    }

    /// <summary>
    /// Opens the about box; CanAbout never blocks it.
    /// </summary>
    private void About( object extParam )
    {
      if(!CanAbout( extParam ))
        return;

      clientGuiServices.AboutBoxPopUp();
    }

    private bool CanAbout( object extParam )
    {
      return true;
    }
    #endregion //About

    #region Help
    /// <summary>
    /// Created on first read of HelpCommand and reused afterwards.
    /// </summary>
    private RelayCommand _helpCommand;

    public RelayCommand HelpCommand
    {
      get
      {
        // Same lazy creation under syncObj as the other commands.
        lock(syncObj)
        {
          if(_helpCommand == null)
            _helpCommand = new RelayCommand( this.Help,
              this.CanHelp );
        }

        return _helpCommand;
      }
    }

    /// <summary>
    /// Opening help also records the viewing time on the server. This is the timestamp the
    /// constructor compares with the newest function date to decide whether to show the
    /// new-function warning.
    /// </summary>
    private void Help( object extParam )
    {
      if(!CanHelp( extParam ))
        return;

      clientGuiServices.HelpViewModel.View.Show();
      clientServices.Server.UpdatUserHelpViewedLastTimeGMTAsync();
    }

    private bool CanHelp( object extParam )
    {
      return true;
    }
    #endregion //Help

    #region OnRidesBookOpen
    /// <summary>
    /// With a device, the header is formatted with its registration number; with null it falls back
    /// to the "not opened" text.
    /// </summary>
    private void OnRidesBookOpen( WatchedDevice extDevice )
    {
      if(extDevice != null)
        RidesBookTabHeader = String.Format( Catalog.TabItem_Header_RidesBook, extDevice.Config.RegNo );
      else
        RidesBookTabHeader = Catalog.TabItem_Header_RidesBook_NotOpened;
    }
    #endregion //OnRidesBookOpen

    #region LoggedInUserName
    /// <summary>
    /// Falls back to a catalog placeholder name while no user is known.
    /// </summary>
    public string LoggedInUserName
    {
      get
      {
        if(clientServices.Server.CurrentUser == null)
          return Catalog.UnknownUserName;

        return clientServices.Server.CurrentUser.Name;
      }
    }
    #endregion //LoggedInUserName

    #region MonitoringEnabled
    /// <summary>
    /// True only when a user is present and holds the Monitor permission. Reinitialize uses it to
    /// pick the starting tab.
    /// </summary>
    public bool MonitoringEnabled
    {
      get
      {
        Ixrazo.Control.Interface.MILAVIK.WebUser currentUser = clientServices.Server.CurrentUser;

        return currentUser != null && currentUser.Permisions.Contains( UserPermision.Monitor );
      }
    }
    #endregion //MonitoringEnabled

    #region RidesBookEnabled
    /// <summary>
    /// True only when a user is present and holds the RidesBook permission.
    /// </summary>
    public bool RidesBookEnabled
    {
      get
      {
        Ixrazo.Control.Interface.MILAVIK.WebUser currentUser = clientServices.Server.CurrentUser;

        return currentUser != null && currentUser.Permisions.Contains( UserPermision.RidesBook );
      }
    }
    #endregion //RidesBookEnabled

    #region MonitoringNotEnabled
    /// <summary>
    /// Plain negation, so the view can bind to the opposite state without a converter; with no user
    /// it is true.
    /// </summary>
    public bool MonitoringNotEnabled
    {
      get
      {
        return !MonitoringEnabled;
      }
    }
    #endregion //MonitoringNotEnabled

    #region RidesBookNotEnabled
    /// <summary>
    /// Plain negation of RidesBookEnabled; with no user it is true.
    /// </summary>
    public bool RidesBookNotEnabled
    {
      get
      {
        return !RidesBookEnabled;
      }
    }
    #endregion //RidesBookNotEnabled

    #region RidesBookTabHeader
    /// <summary>
    /// Stays null until a rides book opens or Reinitialize runs.
    /// </summary>
    private string _ridesBookTabHeader;
    public string RidesBookTabHeader
    {//get
      get
      {
        // A null field reads as the "not opened" header, so the tab has a caption before any
        // device opens.
        if(_ridesBookTabHeader == null)
          return Catalog.TabItem_Header_RidesBook_NotOpened;

        return _ridesBookTabHeader;
      }//get
      private set
      {//set
        // The comparison uses the raw field. Setting the "not opened" text while the field is
        // still null therefore raises a change even though the getter already returned that text.
        if(value != _ridesBookTabHeader)
        {
          _ridesBookTabHeader = value;
          CallPropertyChanged( "RidesBookTabHeader" );
        }//if
      }//set
    }
    #endregion //RidesBookTabHeader

    #region AccessGenerallyDisabled
    /// <summary>
    /// True only for a present user flagged as a bad payer. OnCurrentUserChanged re-raises it and
    /// its message.
    /// </summary>
    public bool AccessGenerallyDisabled
    {
      get
      {
        WebUser currentUser = this.clientServices.Server.CurrentUser;
        return currentUser != null && currentUser.IsBadPayer;
      }
    }
    #endregion //AccessGenerallyDisabled

    #region AccessGenerallyDisabledMessage
    /// <summary>
    /// Always the same catalog text; only AccessGenerallyDisabled decides whether it is shown.
    /// </summary>
    public string AccessGenerallyDisabledMessage
    {
      get
      {
        return Catalog.BusyIndicator_AccessGenerallyDisabled_UserIsBadPayer;
      }
    }
    #endregion //AccessGenerallyDisabledMessage

    #region NewFunctionWarningVisibility

    /// <summary>
    /// Set only by the constructor; the default value is Visible, the first enum member, until the
    /// constructor assigns it.
    /// </summary>
    private Visibility _newFunctionWarningVisibility;

    public virtual Visibility NewFunctionWarningVisibility
    {//get
      get
      {
        return _newFunctionWarningVisibility;
      }//get

      private set
      {//set
        if(value != _newFunctionWarningVisibility)
        {
          _newFunctionWarningVisibility = value;
          this.CallPropertyChanged( "NewFunctionWarningVisibility" );
        }//if 
      }//set
    }

    #endregion //NewFunctionWarningVisibility

    #region NewWebLinkVisibility

    /// <summary>
    /// The constructor sets this in each branch; unlike the warning, its setter is public.
    /// </summary>
    private Visibility _newWebLinkVisibility;

    public virtual Visibility NewWebLinkVisibility
    {//get
      get
      {
        return _newWebLinkVisibility;
      }//get

      set
      {//set
        if(value != _newWebLinkVisibility)
        {
          _newWebLinkVisibility = value;
          this.CallPropertyChanged( "NewWebLinkVisibility" );
        }//if 
      }//set
    }

    #endregion //NewWebLinkVisibility

    #region NewFunctionWarningText

    /// <summary>
    /// Set only when the warning is made visible; otherwise it stays null.
    /// </summary>
    private string _newFunctionWarningText;

    public virtual string NewFunctionWarningText
    {//get
      get
      {
        // A null field is replaced by an empty string on first read, so bindings never receive
        // null.
        if(_newFunctionWarningText == null)
          _newFunctionWarningText = String.Empty;

        return _newFunctionWarningText;
      }//get

      private set
      {//set
        if(value != _newFunctionWarningText)
        {
          _newFunctionWarningText = value;
          this.CallPropertyChanged( "NewFunctionWarningText" );
        }//if
      }//set
    }

    #endregion //NewFunctionWarningText

    #region AfterLoginNotice

    /// <summary>
    /// Switched on by MakeAfterLoginNotice whenever a notice is posted.
    /// </summary>
    private Boolean _showAfterLoginNotice;

    public virtual Boolean ShowAfterLoginNotice
    {//get
      get
      {
        return _showAfterLoginNotice;
      }//get

      private set
      {//set
        if(value != _showAfterLoginNotice)
        {
          _showAfterLoginNotice = value;
          this.CallPropertyChanged( "ShowAfterLoginNotice" );
        }//if
      }//set
    }

    private string _afterLoginNotice;

    public virtual string AfterLoginNotice
    {//get
      get
      {
        // A null field is replaced by an empty string on first read, so bindings never receive
        // null.
        if(_afterLoginNotice == null)
          _afterLoginNotice = String.Empty;

        return _afterLoginNotice;
      }//get

      private set
      {//set
        if(value != _afterLoginNotice)
        {
          _afterLoginNotice = value;
          this.CallPropertyChanged( "AfterLoginNotice" );
        }//if
      }//set
    }
    #endregion //AfterLoginNotice

    /// <summary>
    /// Returns the base view cast to the page interface. Reinitialize reads the two tabs from it.
    /// </summary>
    public IWorkspacePageView View
    {
      get
      {
        return (IWorkspacePageView) base.View;
      }
    }

    #region Pomocné metody pro získávání verzí SL (z Webu a ze Serveru)

    #region GetVersionCompletedCallback
    /// <summary>
    /// Callback metoda pro návratovou hodnotu serverové metody
    /// </summary>
    private void GetVersionCompletedCallback( object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GetVersionCompletedEventArgs e )
    {
      // The version reply can arrive off the UI thread, so it re-posts itself through the
      // dispatcher and returns; the queued call then runs the rest.
      if(!UIDispatcher.CheckAccess())
      {
        try
        {
          UIDispatcher.BeginInvoke( new Action<object, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GetVersionCompletedEventArgs>( this.GetVersionCompletedCallback ), sender, e );
        }
        catch
        {
        }
        return;
      }//if UIDispatcher.CheckAccess

      // Detached before checking the result, so each GetVersionAsync call is handled once.
      clientServices.ServerFree.GetVersionCompleted -= onGetVersionCompletedWeakEventHandler.EventHandler;

      // A failed or cancelled check produces no notice.
      if(e.Error == null && (e.Cancelled == false))
      {
        VersionInfo newVersion;
        // NewerVersionAvailable compares the returned version; the notice text is formatted with
        // the returned version, not with the out value.
        if(clientServices.NewerVersionAvailable( e.Result, out newVersion ))
        {
          //New version

          switch(clientServices.ClientMode)
          {
            // In demo, test and training modes an out-of-browser client gets the text without a
            // download link. In-browser clients get the same in-browser text in every mode.
            case ClientModes.Demo:
              if(currentAppServices.IsRunningOutOfBrowser)
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithoutDownloadLink, e.Result.ToString() ) );
              else
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeInBrowser, e.Result.ToString() ) );

              break;

            case ClientModes.Test:
              if(currentAppServices.IsRunningOutOfBrowser)
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithoutDownloadLink, e.Result.ToString() ) );
              else
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeInBrowser, e.Result.ToString() ) );

              break;

            case ClientModes.Training:
              if(currentAppServices.IsRunningOutOfBrowser)
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithoutDownloadLink, e.Result.ToString() ) );
              else
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeInBrowser, e.Result.ToString() ) );

              break;

            default:
              // Only outside the demo, test and training modes does an out-of-browser client get
              // the text with a download link.
              if(currentAppServices.IsRunningOutOfBrowser)
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithDownloadLink, e.Result.ToString() ) );
              else
                MakeAfterLoginNotice( String.Format( Catalog.Msg_WorkspacePageNewVersionAfterLoginNoticeInBrowser, e.Result.ToString() ) );
              break;
          }//switch
        }//if clientServices.NewerVersionAvailable
      }//if ok
    }

    /// <summary>
    /// Delegate and wrapper for the version reply, attached only while a check is pending.
    /// </summary>
    private EventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GetVersionCompletedEventArgs> getVersionCompletedCallbackReference;
    private WeakReferenceEventHandler<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GetVersionCompletedEventArgs> onGetVersionCompletedWeakEventHandler;
    #endregion //GetVersionCompletedCallback
    #endregion Pomocné metody pro získávání verzí (z Webu a ze Serveru)

    #region Pomocné metody pro nahlášení poznámek "AfterLoginNotice"

    /// <summary>
    /// Sets the flag to false before setting it to true. If a notice is already showing, assigning
    /// true again would raise nothing because the value is unchanged; the reset guarantees a
    /// false-to-true change for each new notice.
    /// </summary>
    public void MakeAfterLoginNotice( String extNotice )
    {
      ShowAfterLoginNotice = false;

      AfterLoginNotice = extNotice;
      ShowAfterLoginNotice = true;
    }

    #endregion Pomocné metody pro nahlášení poznámek "AfterLoginNotice"

    #region SelectedTabItem
    /// <summary>
    /// Holds whichever tab object the view or Reinitialize selects; the setter is public so it can
    /// be set from outside this class.
    /// </summary>
    private object _selectedTabItem;
    public object SelectedTabItem
    {//get
      get
      {
        return _selectedTabItem;
      }//get
      set
      {//set
        if(value != _selectedTabItem)
        {
          _selectedTabItem = value;
          CallPropertyChanged( "SelectedTabItem" );
        }
      }//set
    }
    #endregion //SelectedTabItem

    #region Reinitialize

    /// <summary>
    /// Chooses the monitoring tab when the user may monitor, otherwise the rides book tab. It
    /// resets the header because no device is open after a reset. Finally it raises change
    /// notifications for all properties so the view re-reads them.
    /// </summary>
    public void Reinitialize()
    {
      if(MonitoringEnabled)
        this.SelectedTabItem = this.View.MonitoringTab; 
      else
        this.SelectedTabItem = this.View.RidesBookTab;

      this.RidesBookTabHeader = Catalog.TabItem_Header_RidesBook_NotOpened;

      base.CallAllPropertiesChanged();
    }

    #endregion //Reinitialize
  }
}
