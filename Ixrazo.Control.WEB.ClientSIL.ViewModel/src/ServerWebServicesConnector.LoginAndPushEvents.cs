/*
 * Forwards login, logout, user, rides-book and user-creation requests from the client view model
 * to the webServices proxy, and exposes the events through which subscribers attach to results and
 * server notifications. Each request method makes one proxy call inside a try block, logs any
 * exception under the method's name and throws it on, so a failure to start a call reaches the
 * caller while nothing is returned directly. Every event has explicit add and remove accessors
 * that update its backing delegate field with a compare-and-swap loop, so handlers attached from
 * several threads at once are not lost. LoginAsync is the one method with an ordered sequence: it
 * may request a logout, then aborts and disposes the current proxy state, runs the before-login
 * step, and starts the login.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows;
using System.Runtime.CompilerServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.Interface;
// Log
using DanielVaughan.Logging;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        #region Properties

        /// <summary>
        /// Backing delegate for BeforeLogin. It is null while no handler is attached, and the
        /// accessors below replace it with a new delegate on every change rather than editing it,
        /// since delegates are immutable.
        /// </summary>
        Action<object> beforeLogin;

        /// <summary>
        /// Takes an Action&lt;object&gt; rather than an EventHandler. The accessors only maintain
        /// the invocation list; nothing in them invokes it.
        /// </summary>
        public event Action<object> BeforeLogin
        {
            add
            {
                // Snapshot of the current list. The loop commits only if the field still holds
                // this exact instance when the swap is attempted.
                Action<object> handler = this.beforeLogin;
                Action<object> comparand;
                do
                {
                    comparand = handler;
                    // Combine builds a new delegate and leaves comparand untouched. With an empty
                    // list (null) the result is just value; with a null value it is comparand
                    // itself. Adding the same handler twice puts it in the list twice, so it would
                    // run twice.
                    Action<object> value2 = (Action<object>)Delegate.Combine(comparand, value);
                    // CompareExchange writes value2 only if the field still references comparand,
                    // and returns whatever it held before. Example: the list is [A] and this
                    // thread adds B, building [A,B]. If another thread meanwhile stored [A,C], the
                    // call returns [A,C] and the loop condition sees a mismatch. The next pass
                    // combines [A,C] with B into [A,C,B] instead of overwriting C.
                    handler = System.Threading.Interlocked.CompareExchange<Action<object>>(ref this.beforeLogin, value2, comparand);
                }
                while (handler != comparand);
            }
            // Mirrors add, with Delegate.Remove in place of Combine, and retries the same way on
            // contention.
            remove
            {
                // The field is read once here; later passes reuse the value CompareExchange
                // returned, so a retry costs one exchange and no extra read.
                Action<object> handler = this.beforeLogin;
                Action<object> comparand;
                do
                {
                    comparand = handler;
                    // Remove drops the last occurrence of value, so removing A from [A,B,A] leaves
                    // [A,B]. Removing the only handler yields null. Removing a handler that is not
                    // subscribed returns comparand unchanged, so the swap succeeds at once and
                    // alters nothing.
                    Action<object> value2 = (Action<object>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<Action<object>>(ref this.beforeLogin, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts a fresh login. The steps run in a fixed order: an optional logout request, Abort,
        /// DisposeWebServicesInstance, the before-login check, then the login call. The method
        /// returns once the login call has been issued and does not wait for LoginCompleted.
        /// </summary>
        public void LoginAsync()
        {
            try
            {
                 // A logout is requested only when UserLoggedIn reports a session. A client that
                 // never logged in goes straight to Abort.
                 if (UserLoggedIn)
                 {
                     // The logout is started but not awaited. Abort on the next line runs as soon
                     // as this call returns, whether or not a LogoutCompleted result has arrived.
                     webServices.LogoutAsync();
                 }
                 // Abort runs on every path, logged in or not, and before the instance is
                 // disposed.
                 webServices.Abort();
      
                 // Disposal comes after Abort and before the before-login step. Moving
                 // CheckAndCallBeforeLogin ahead of it would run that step while the old instance
                 // is not yet disposed.
                 DisposeWebServicesInstance();
                 // Placed between teardown and the login request, so whatever it does happens
                 // after the disposal and before the new login is issued.
                 CheckAndCallBeforeLogin();
                 // webServices is read again here, after DisposeWebServicesInstance and
                 // CheckAndCallBeforeLogin. The login therefore goes to whatever instance the
                 // field holds once both have run.
                 webServices.LoginAsync();
                 
            }
            catch (Exception ex)
            {
                // Any exception from the whole sequence, including the logout, abort or dispose
                // steps, is logged with a message naming this method and then thrown again.
                // LoginAsync never swallows a failure, and the steps after the failing one do not
                // run.
                log.Error("LoginAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Requests a logout through the current proxy without the LoginAsync teardown. Unlike
        /// LoginAsync, it does not check UserLoggedIn first.
        /// </summary>
        public void LogoutAsync()
        {
            try
            {
                webServices.LogoutAsync();
            }
            catch (Exception ex)
            {
                // Same pattern as every request method here: log under the method's name, then
                // throw the caught exception to the caller.
                log.Error("LogoutAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless overload that calls the proxy with no argument; the overload below
        /// forwards a device identifier instead.
        /// </summary>
        public void GetSubordinateUsersAsync()
        {
            try
            {
                webServices.GetSubordinateUsersAsync();
               
            }
            catch (Exception ex)
            {
                // Both overloads log the same text, so the log entry does not show which one
                // failed.
                log.Error("GetSubordinateUsersAsync() EXCEPTION", ex);
                throw ex;
            }
           
        }

        /// <summary>
        /// Forwards extDeviceID unchanged. Guid.Empty is passed through like any other value, since
        /// no check is made here.
        /// </summary>
        public void GetSubordinateUsersAsync(Guid extDeviceID)
        {
            try
            {
                webServices.GetSubordinateUsersAsync(extDeviceID);
            }
            catch (Exception ex)
            {
                log.Error("GetSubordinateUsersAsync() EXCEPTION", ex);
                throw ex;
            }
           
        }

        /// <summary>
        /// Requests a single subordinate user. The service call receives extUserID for both of its
        /// parameters.
        /// </summary>
        public void GetSubordinateUserAsync(Guid extUserID)
        {
            try
            {
                webServices.GetSubordinateUserAsync(extUserID, extUserID);

            }
            catch (Exception ex)
            {
                log.Error("GetSubordinateUserAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Kept in the loginCompleted field with the same lock-free add and remove as BeforeLogin.
        /// The list is rebuilt and swapped in with CompareExchange, retrying whenever another
        /// thread changed it first.
        /// </summary>
        public event EventHandler<LoginCompletedEventArgs> LoginCompleted
        {
            [CompilerGenerated]
            add
            {
                EventHandler<LoginCompletedEventArgs> handler = this.loginCompleted;
                EventHandler<LoginCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    // value2 is built from the snapshot, not from the field. If the swap fails, it
                    // is discarded and rebuilt on the next pass.
                    EventHandler<LoginCompletedEventArgs> value2 = (EventHandler<LoginCompletedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<LoginCompletedEventArgs>>(ref this.loginCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<LoginCompletedEventArgs> handler = this.loginCompleted;
                EventHandler<LoginCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<LoginCompletedEventArgs> value2 = (EventHandler<LoginCompletedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<LoginCompletedEventArgs>>(ref this.loginCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Handlers are kept in logoutCompleted. The accessors take no lock, so adding or removing
        /// a handler never blocks on another thread.
        /// </summary>
        public event EventHandler<LogoutCompletedEventArgs> LogoutCompleted
        {
            [CompilerGenerated]
            add
            {
                EventHandler<LogoutCompletedEventArgs> handler = this.logoutCompleted;
                EventHandler<LogoutCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    // The loop exits only when the swap succeeded, that is, when the returned
                    // previous value equals the snapshot. Without contention that takes a single
                    // pass.
                    EventHandler<LogoutCompletedEventArgs> value2 = (EventHandler<LogoutCompletedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<LogoutCompletedEventArgs>>(ref this.logoutCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<LogoutCompletedEventArgs> handler = this.logoutCompleted;
                EventHandler<LogoutCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<LogoutCompletedEventArgs> value2 = (EventHandler<LogoutCompletedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<LogoutCompletedEventArgs>>(ref this.logoutCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Kept in getSubordinateUsersCompleted. Within this file the field is written only through
        /// CompareExchange in these accessors.
        /// </summary>
        public event EventHandler<GetSubordinateUsersCompletedEventArgs> GetSubordinateUsersCompleted
        {
            [CompilerGenerated]
            add
            {
                EventHandler<GetSubordinateUsersCompletedEventArgs> handler = this.getSubordinateUsersCompleted;
                EventHandler<GetSubordinateUsersCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetSubordinateUsersCompletedEventArgs> value2 = (EventHandler<GetSubordinateUsersCompletedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetSubordinateUsersCompletedEventArgs>>(ref this.getSubordinateUsersCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<GetSubordinateUsersCompletedEventArgs> handler = this.getSubordinateUsersCompleted;
                EventHandler<GetSubordinateUsersCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetSubordinateUsersCompletedEventArgs> value2 = (EventHandler<GetSubordinateUsersCompletedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetSubordinateUsersCompletedEventArgs>>(ref this.getSubordinateUsersCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Singular counterpart with its own field, getSubordinateUserCompleted. Subscribing to one
        /// of these two events does not subscribe to the other.
        /// </summary>
        public event EventHandler<GetSubordinateUserCompletedEventArgs> GetSubordinateUserCompleted
        {
            [CompilerGenerated]
            add
            {
                EventHandler<GetSubordinateUserCompletedEventArgs> handler = this.getSubordinateUserCompleted;
                EventHandler<GetSubordinateUserCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetSubordinateUserCompletedEventArgs> value2 = (EventHandler<GetSubordinateUserCompletedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetSubordinateUserCompletedEventArgs>>(ref this.getSubordinateUserCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<GetSubordinateUserCompletedEventArgs> handler = this.getSubordinateUserCompleted;
                EventHandler<GetSubordinateUserCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetSubordinateUserCompletedEventArgs> value2 = (EventHandler<GetSubordinateUserCompletedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetSubordinateUserCompletedEventArgs>>(ref this.getSubordinateUserCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs type, so handlers see only its base members
        /// Error, Cancelled and UserState unless they cast.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ConnectionTestReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.connectionTestReceived;
                EventHandler<AsyncCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<AsyncCompletedEventArgs> value2 = (EventHandler<AsyncCompletedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.connectionTestReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<AsyncCompletedEventArgs> handler = this.connectionTestReceived;
                EventHandler<AsyncCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<AsyncCompletedEventArgs> value2 = (EventHandler<AsyncCompletedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<AsyncCompletedEventArgs>>(ref this.connectionTestReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// None of the request methods in this file is paired with this or the other Received
        /// events. These accessors only manage who is on the list.
        /// </summary>
        public event EventHandler<DeviceChangedReceivedEventArgs> DeviceChangedReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<DeviceChangedReceivedEventArgs> handler = this.deviceChangedReceived;
                EventHandler<DeviceChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<DeviceChangedReceivedEventArgs> value2 = (EventHandler<DeviceChangedReceivedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<DeviceChangedReceivedEventArgs>>(ref this.deviceChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<DeviceChangedReceivedEventArgs> handler = this.deviceChangedReceived;
                EventHandler<DeviceChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    // Removing a handler from an empty list does nothing. Remove(null, value)
                    // returns null, CompareExchange swaps null for null, and the loop ends after
                    // one pass.
                    EventHandler<DeviceChangedReceivedEventArgs> value2 = (EventHandler<DeviceChangedReceivedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<DeviceChangedReceivedEventArgs>>(ref this.deviceChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Handler order follows subscription order, because Combine appends the new handler to the
        /// end of the list.
        /// </summary>
        public event EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> DeviceExtendedConfigChangedReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> handler = this.deviceExtendedConfigChangedReceived;
                EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> value2 = (EventHandler<DeviceExtendedConfigChangedReceivedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<DeviceExtendedConfigChangedReceivedEventArgs>>(ref this.deviceExtendedConfigChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> handler = this.deviceExtendedConfigChangedReceived;
                EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> value2 = (EventHandler<DeviceExtendedConfigChangedReceivedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<DeviceExtendedConfigChangedReceivedEventArgs>>(ref this.deviceExtendedConfigChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Kept in newWatchedDeviceRxEventReceived. Removal builds a new list rather than editing
        /// the old one, so any code still holding the previous list instance still has the removed
        /// handler in it.
        /// </summary>
        public event EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> NewWatchedDeviceRxEventReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> handler = this.newWatchedDeviceRxEventReceived;
                EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> value2 = (EventHandler<NewWatchedDeviceRxEventReceivedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<NewWatchedDeviceRxEventReceivedEventArgs>>(ref this.newWatchedDeviceRxEventReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> handler = this.newWatchedDeviceRxEventReceived;
                EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> value2 = (EventHandler<NewWatchedDeviceRxEventReceivedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<NewWatchedDeviceRxEventReceivedEventArgs>>(ref this.newWatchedDeviceRxEventReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Subscribing a null handler changes nothing: Combine returns the current list, and the
        /// swap stores the same instance back.
        /// </summary>
        public event EventHandler<WebUserChangedReceivedEventArgs> WebUserChangedReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<WebUserChangedReceivedEventArgs> handler = this.webUserChangedReceived;
                EventHandler<WebUserChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<WebUserChangedReceivedEventArgs> value2 = (EventHandler<WebUserChangedReceivedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<WebUserChangedReceivedEventArgs>>(ref this.webUserChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<WebUserChangedReceivedEventArgs> handler = this.webUserChangedReceived;
                EventHandler<WebUserChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<WebUserChangedReceivedEventArgs> value2 = (EventHandler<WebUserChangedReceivedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<WebUserChangedReceivedEventArgs>>(ref this.webUserChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Each event has its own backing field, so contention on one event's loop never forces
        /// retries on another.
        /// </summary>
        public event EventHandler<GuardedRouteChangedReceivedEventArgs> GuardedRouteChangedReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<GuardedRouteChangedReceivedEventArgs> handler = this.guardedRouteChangedReceived;
                EventHandler<GuardedRouteChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GuardedRouteChangedReceivedEventArgs> value2 = (EventHandler<GuardedRouteChangedReceivedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GuardedRouteChangedReceivedEventArgs>>(ref this.guardedRouteChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<GuardedRouteChangedReceivedEventArgs> handler = this.guardedRouteChangedReceived;
                EventHandler<GuardedRouteChangedReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GuardedRouteChangedReceivedEventArgs> value2 = (EventHandler<GuardedRouteChangedReceivedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GuardedRouteChangedReceivedEventArgs>>(ref this.guardedRouteChangedReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Kept in allGuardedRoutesForUserReceived and updated by the same read, combine and swap
        /// loop as the events above.
        /// </summary>
        public event EventHandler<AllGuardedRoutesForUserReceivedEventArgs> AllGuardedRoutesForUserReceived
        {
            [CompilerGenerated]
            add
            {
                EventHandler<AllGuardedRoutesForUserReceivedEventArgs> handler = this.allGuardedRoutesForUserReceived;
                EventHandler<AllGuardedRoutesForUserReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<AllGuardedRoutesForUserReceivedEventArgs> value2 = (EventHandler<AllGuardedRoutesForUserReceivedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<AllGuardedRoutesForUserReceivedEventArgs>>(ref this.allGuardedRoutesForUserReceived, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<AllGuardedRoutesForUserReceivedEventArgs> handler = this.allGuardedRoutesForUserReceived;
                EventHandler<AllGuardedRoutesForUserReceivedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<AllGuardedRoutesForUserReceivedEventArgs> value2 = (EventHandler<AllGuardedRoutesForUserReceivedEventArgs>)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<AllGuardedRoutesForUserReceivedEventArgs>>(ref this.allGuardedRoutesForUserReceived, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Forwards the interval as given. extIntervalBegin may be null and is passed on as null,
        /// while extIntervalEnd always carries a value. No check on the order of the two dates is
        /// made here.
        /// </summary>
        public void GetRidesBookDataAsync(Guid extDeviceId, DateTime? extIntervalBegin, DateTime extIntervalEnd)
        {
            try
            {
                webServices.GetRidesBookDataAsync(extDeviceId, extIntervalBegin, extIntervalEnd);
            }
            catch (Exception ex)
            {
                // The message names the method but not the device or the interval, so those values
                // are not in the log entry.
                log.Error("GetRidesBookDataAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Kept in getRidesBookDataCompleted, in the same compare-and-swap form as the other
        /// events.
        /// </summary>
        public event EventHandler<GetRidesBookDataCompletedEventArgs> GetRidesBookDataCompleted
        {
            [CompilerGenerated]
            add
            {
                EventHandler<GetRidesBookDataCompletedEventArgs> handler = this.getRidesBookDataCompleted;
                EventHandler<GetRidesBookDataCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetRidesBookDataCompletedEventArgs> value2 = (EventHandler<GetRidesBookDataCompletedEventArgs>)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetRidesBookDataCompletedEventArgs>>(ref this.getRidesBookDataCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<GetRidesBookDataCompletedEventArgs> handler = this.getRidesBookDataCompleted;
                EventHandler<GetRidesBookDataCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetRidesBookDataCompletedEventArgs> value2 =
                        (EventHandler<GetRidesBookDataCompletedEventArgs>) Delegate.Remove(comparand, value);
                    // On a failed swap the freshly built list is thrown away. Nothing is written
                    // until a pass's snapshot still matches the field.
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetRidesBookDataCompletedEventArgs>>(ref this.getRidesBookDataCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Forwards only the device identifier; unlike GetRidesBookDataAsync, no date range is
        /// passed.
        /// </summary>
        public void GetRidesBookAvailableMonthsAsync(Guid extDeviceId)
        {
            try
            {
                webServices.GetRidesBookAvailableMonthsAsync(extDeviceId);
            }
            catch (Exception ex)
            {
                log.Error("GetRidesBookAvailableMonthsAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Kept in getRidesBookAvailableMonthsCompleted and updated with the same retry loop.
        /// </summary>
        public event EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> GetRidesBookAvailableMonthsCompleted
        {
            [CompilerGenerated]
            add
            {
                EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> handler = this.getRidesBookAvailableMonthsCompleted;
                EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> value2 =
                        (EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>)
                        Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>>(ref this.getRidesBookAvailableMonthsCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
            [CompilerGenerated]
            remove
            {
                EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> handler = this.getRidesBookAvailableMonthsCompleted;
                EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> value2 =
                        (EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>)
                        Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>>(ref this.getRidesBookAvailableMonthsCompleted, value2, comparand);
                }
                while (handler != comparand);
            }
        }
        
        /// <summary>
        /// Passes the parent identifier, the WebUser object and the password straight to the proxy,
        /// with no null or empty check here.
        /// </summary>
        public void AddUserAsync(Guid extParetnUserId, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, string extUserPassword)
        {
            try
            {
                webServices.AddUserAsync(extParetnUserId, extUser, extUserPassword);
            }
            catch (Exception ex)
            {
                // The logged text carries only the method name and the exception; this call does
                // not write the user object or the password to the log.
                log.Error("AddUserAsync() EXCEPTION", ex);
                throw ex;
            }

            
        }
        #endregion
        
    }
}
