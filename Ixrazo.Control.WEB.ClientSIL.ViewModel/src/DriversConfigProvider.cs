/*
 * Keeps a client-side table of drivers, keyed by driver card ID and loaded asynchronously from the
 * server, and turns card IDs into display names. The constructor resolves the server and GUI
 * services from the container, attaches to the server's GetAllDriversCompleted event through a
 * weak-reference wrapper, and starts the first load. The completion callback swaps in a newly
 * built table and then raises DriversUpdated, whether the load worked or not. Until a table has
 * been stored, Ready is false and name lookups return the "drivers not loaded" text. Dispose
 * detaches from the server event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Autofac;
using DanielVaughan.Logging;
using Action = System.Action;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// It provides information about drivers
    /// </summary>
    public class DriversConfigProvider : IDriversConfigProvider, IDisposable
    {
        /// <summary>
        /// Guards reads and writes of the table reference and the card-ID lookup done under it.
        /// </summary>
        private readonly object syncObj = new object();
        private readonly IContainer iocContainer;

        private readonly ILog log;
        private readonly IServerServices server;
        private readonly ISilViewModelGuiServices clientGuiServices;

        /// <summary>
        /// Holding the delegate in a field gives this object its own reference to the callback. The
        /// wrapper below is what is actually attached to the server event.
        /// </summary>
        private readonly EventHandler<GetAllDriversCompletedEventArgs> getAllDriversCompletedCallbackReference;
        private readonly WeakReferenceEventHandler<GetAllDriversCompletedEventArgs> getAllDriversCompletedWeakEventHandler;

        /// <summary>
        /// The lock covers only swapping the reference. A table is fully built before it is stored
        /// and is not changed afterwards, so a reader sees either the old complete table or the new
        /// one.
        /// </summary>
        private Dictionary<Int64, RidesBookDriver> drivers
        {
            get
            {
                lock (syncObj)
                {
                    return _drivers;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _drivers = value;
                }
            }
        }
        private Dictionary<Int64, RidesBookDriver> _drivers;

        public DriversConfigProvider(
            IContainer extIoCContainer,
            ILog extLog)
        {
            if (extIoCContainer == null)
            {
                throw new ArgumentNullException("extIoCContainer");
            }
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            iocContainer = extIoCContainer;
            log = extLog;

            // The subscription is made before RefreshDriversFromServer is called below, so the
            // reply to the first request has a handler waiting.
            server = iocContainer.Resolve<IServerServices>();

            getAllDriversCompletedCallbackReference = _getAllDriversCompletedCallback;
            getAllDriversCompletedWeakEventHandler = new WeakReferenceEventHandler<GetAllDriversCompletedEventArgs>(getAllDriversCompletedCallbackReference);
            server.GetAllDriversCompleted += getAllDriversCompletedWeakEventHandler.EventHandler;

            clientGuiServices = iocContainer.Resolve<ISilViewModelGuiServices>();

            // Null marks "not loaded" and is what Ready tests.
            drivers = null;
            // If no user is logged in, no request is sent and Ready stays false until
            // RefreshDriversFromServer is called again later.
            RefreshDriversFromServer();
        }

        #region __ aux methods __

        private void _getAllDriversCompletedCallback(object sender, GetAllDriversCompletedEventArgs e)
        {
            try
            {
                // On error or cancellation the previous table is kept (null on the first load) and
                // the user sees the get-drivers error message.
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        log.DebugFormat("{0} drivers got from server", e.Result.Length);

                        // Add throws on a repeated DriverCardID. The new table is then never
                        // stored, but the finally block still raises DriversUpdated before the
                        // exception leaves the callback.
                        var r = new Dictionary<Int64, RidesBookDriver>(e.Result.Length);
                        foreach (var rbDriver in e.Result)
                        {
                            r.Add(rbDriver.DriverCardID, rbDriver);
                        }

                        // The table is published only after every driver is in it, so lookups
                        // never see a half-filled table.
                        drivers = r;
                    }
                    else
                    {
                        log.Error("_getAllDriversCompletedCallback call canceled");
                        clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetDriversError);
                    }
                }
                else
                {
                    log.Error("_getAllDriversCompletedCallback ERROR", e.Error);
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetDriversError);
                }
            }
            finally
            {
                // Runs on success, cancellation, error and exception alike, so listeners always
                // learn that a load attempt has finished.
                CallDriversUpdated();
            }
        }

        #endregion

        /// <summary>
        /// Waits until the first driver list has arrived. If the user is not logged in, or the
        /// call is made on the UI thread that delivers the reply, it returns without waiting.
        /// </summary>
        public string GetDriverNameWait(Int64 extDriverID, Int64? extAssignedDriver)
        {
            // Checks every 10 ms. The loop ends only when a table has been stored, the user is no
            // longer logged in, or the thread is the deployment dispatcher's thread.
            while (!Ready && server.UserLoggedIn && !System.Windows.Deployment.Current.Dispatcher.CheckAccess())
            {
                Thread.Sleep(10);
            }
            return GetDriverNameNoWait(extDriverID, extAssignedDriver);
        }

        /// <summary>
        /// The database-ID overloads ignore their arguments and always return the not-configured
        /// text.
        /// </summary>
        public string GetDriverNameWait(Guid extDriverDBID, Int64? extAssignedDriver)
        {
            return Catalog.DriverName_NotConfigured;
        }

        public string GetDriverNameNoWait(Int64 extDriverID, Int64? extAssignedDriver)
        {
            if (Ready)
            {
                // The "card not logged in" value sends the lookup to the assigned driver instead
                // of the card.
                if (extDriverID != Ixrazo.Control.InterfaceSIL.CommonConsts.DRIVER_CARD_NOT_LOGGED_IN)
                {
                    lock (syncObj)
                    {
                        RidesBookDriver wRidesBookDriver;
                        if (drivers.TryGetValue(extDriverID, out wRidesBookDriver))
                        {
                            // A non-empty company name takes precedence over the driver's name.
                            return wRidesBookDriver.Company.Length > 0 ? wRidesBookDriver.Company : wRidesBookDriver.DriverName;
                        }
                        else
                        {
                            // An unknown card is shown as 16 upper-case hex digits; for example,
                            // 255 becomes 00000000000000FF.
                            return extDriverID.ToString("X16");
                        }
                    }
                }
                else
                {
                    // Without an assigned driver, or with one missing from the table, the result
                    // is the not-logged-in text.
                    if (extAssignedDriver.HasValue)
                    {
                        RidesBookDriver wRidesBookDriver;
                        if (drivers.TryGetValue(extAssignedDriver.Value, out wRidesBookDriver))
                        {
                            return wRidesBookDriver.Company.Length > 0 ? wRidesBookDriver.Company : wRidesBookDriver.DriverName;
                        }
                        else
                        {
                            return Catalog.DriverName_NotLoggedIn;
                        }
                    }
                    else
                    {
                        return Catalog.DriverName_NotLoggedIn;
                    }
                }
            }
            else
            {
                return Catalog.DriverName_DriversNotLoaded;
            }
        }

        public string GetDriverNameNoWait(Guid? extDriverDBID, Int64? extAssignedDriver)
        {
            return Catalog.DriverName_NotConfigured;
        }

        public void RefreshDriversFromServer()
        {
            // When no user is logged in, nothing is requested and DriversUpdated is not raised.
            if (server.UserLoggedIn)
            {
                server.GetAllDriversAsync();
            }
        }

        private Action driversUpdated;
        public event Action DriversUpdated
        {
            // The lock-free add and remove read the current delegate, build the combined one and
            // swap it in only if the field is unchanged; otherwise they retry, so concurrent
            // subscribers are not lost.
            add { Action newHandlers, oldHandlers; do { oldHandlers = driversUpdated; newHandlers = (Action)Delegate.Combine(oldHandlers, value); } while (Interlocked.CompareExchange(ref driversUpdated, newHandlers, oldHandlers) != oldHandlers); }
            remove { Action newHandlers, oldHandlers; do { oldHandlers = driversUpdated; newHandlers = (Action)Delegate.Remove(oldHandlers, value); } while (Interlocked.CompareExchange(ref driversUpdated, newHandlers, oldHandlers) != oldHandlers); }
        }
        private void CallDriversUpdated()
        {
            try
            {
                // Copying to a local first means a concurrent remove cannot empty the field
                // between the null check and the call.
                var handlers = driversUpdated;
                if (handlers != null)
                {
                    handlers();
                }
            }
            catch (Exception x)
            {
                log.Error("DriversUpdated EXCEPTION", x);
                // The exception is logged and then rethrown, so a failing handler propagates out
                // of the completion callback.
                throw;
            }
        }

        /// <summary>
        /// Ready turns true after the first successful load. It stays true after later failed loads
        /// because the table is never cleared.
        /// </summary>
        public bool Ready { get { return drivers != null; } }

        #region __ dispose pattern __

        private bool alreadyDisposed;
        ~DriversConfigProvider()
        {
            Dispose(false);
        }

        /// <summary>
        /// The alreadyDisposed flag makes repeated calls harmless, and both the finalizer and
        /// Dispose detach from the server event the same way.
        /// </summary>
        private void Dispose(bool extDisposing)
        {
            if (!alreadyDisposed)
            {
                server.GetAllDriversCompleted -= getAllDriversCompletedWeakEventHandler.EventHandler;

                alreadyDisposed = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // The server event is already detached here, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
