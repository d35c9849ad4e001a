/*
 * Keeps a locked client-side cache of GuardedRouteData records in step with server events and
 * hands copies of it to subscribers of ReadOwnedAndSharedRoutesCompleted. Reinitialize empties the
 * cache and, for a user with a read, update or create guarded route permission, starts a server
 * read and marks a call as in progress. The completion handler then stores the result and raises
 * the event, or it reissues the read on error or cancellation. While that flag is set,
 * ReadOwnedAndSharedRoutesAsync does nothing; otherwise it raises the event at once with a copy of
 * the cache. Other server events replace the whole cache, insert or replace one route by ID, or
 * remove routes by ID, all under the reentrant syncObj.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using System.Threading;
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
    using System.Linq;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;

    /// <summary>
    /// Guarded routes provider witch allows reload and server request repeatition.
    /// </summary>
    public class GuardedRoutesDataProvider : IGuardedRoutesDataProvider, IReinitializable
    {
        /// <summary>
        /// DataProvider serialization synchronization.
        /// </summary>
        private object syncObj = new object();

        /// <summary>
        /// Synchronization object for call to ReadOwnedAndSharedRoutesCompleted event.
        /// </summary>
        private object readOwnedAndSharedRoutesCompletedSyncObj = new object();

        /// <summary>
        /// Initializes a new instance of the GuardedRoutesDataProvider class.
        /// </summary>
        /// <param name="extUIDispatcher">UI dispatcher.</param>
        /// <param name="extClientServices">Client services (connection to server).</param>
        /// <param name="extLog">Logging facilities.</param>
        public GuardedRoutesDataProvider(IUIDispatcher extUIDispatcher, IClientViewModelServices extClientServices, ILog extLog)
        {
            // The three dependencies are checked before any delegate is built or any server event
            // is subscribed, so a failed construction leaves no subscriptions behind.
            if (extUIDispatcher == null)
            {
                throw new ArgumentNullException("extUIDispatcher");
            }

            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }

            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            // The server and the dispatcher are taken from these fields by every handler, so they
            // must be assigned before the subscriptions below can fire.
            this.uiDispatcher = extUIDispatcher;
            this.clientServices = extClientServices;
            this.log = extLog;
            // Each handler is first wrapped in an EventHandler kept in its own field and then in a
            // WeakReferenceEventHandler. Only the wrapper's EventHandler is subscribed to the
            // server, and the field keeps the inner delegate reachable for as long as this
            // instance is.
            this.readOwnedAndSharedRoutesCompletedReference = new EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs>(this.readOwnedAndSharedRoutesCompleted);
            this.readOwnedAndSharedRoutesCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs>(this.readOwnedAndSharedRoutesCompletedReference);
            this.createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference = new EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(this.createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted);
            this.createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler = new WeakReferenceEventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(this.createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference);
            this.guardedRouteChangedReference = new EventHandler<GuardedRouteChangedReceivedEventArgs>(this.guardedRouteChanged);
            this.guardedRouteChangedWeakEventHandler = new WeakReferenceEventHandler<GuardedRouteChangedReceivedEventArgs>(this.guardedRouteChangedReference);
            this.allGuardedRoutesForUserReference = new EventHandler<AllGuardedRoutesForUserReceivedEventArgs>(this.allGuardedRoutesForUser);
            this.allGuardedRoutesForUserWeakEventHandler = new WeakReferenceEventHandler<AllGuardedRoutesForUserReceivedEventArgs>(this.allGuardedRoutesForUserReference);
            this.createRoutesAndGetAllRoutesForUserReference = new EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(this.createRoutesAndGetAllRoutesForUser);
            this.createRoutesAndGetAllRoutesForUserWeakEventHandler = new WeakReferenceEventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(this.createRoutesAndGetAllRoutesForUserReference);

            this.guardedRouteChangedReference = new EventHandler<GuardedRouteChangedReceivedEventArgs>(this.guardedRouteChanged);
            this.guardedRouteChangedWeakEventHandler = new WeakReferenceEventHandler<GuardedRouteChangedReceivedEventArgs>(this.guardedRouteChangedReference);
            // The read, update and delete completions use the same pattern of a delegate field
            // plus a wrapper as the handlers above.
            this.readRouteReference = new EventHandler<ReadRouteCompletedEventArgs>(this.onReadRoute);
            this.readRouteWeakEventHandler = new WeakReferenceEventHandler<ReadRouteCompletedEventArgs>(this.readRouteReference);
            this.updateRouteReference = new EventHandler<UpdateRouteCompletedEventArgs>(this.onUpdateRoute);
            this.updateRouteWeakEventHandler = new WeakReferenceEventHandler<UpdateRouteCompletedEventArgs>(this.updateRouteReference);
            this.deleteRouteReference = new EventHandler<DeleteRouteCompletedEventArgs>(this.onDeleteRoute);
            this.deleteRouteWeakEventHandler = new WeakReferenceEventHandler<DeleteRouteCompletedEventArgs>(this.deleteRouteReference);

            // Subscriptions are made last, once every wrapper exists. Events raised by the server
            // from this point on go through the wrappers to the private handlers below.
            clientServices.Server.GuardedRouteChangedReceived += this.guardedRouteChangedWeakEventHandler.EventHandler;
            clientServices.Server.AllGuardedRoutesForUserReceived += this.allGuardedRoutesForUserWeakEventHandler.EventHandler;
            clientServices.Server.CreateRoutesAndGetAllRoutesForUserCompleted += this.createRoutesAndGetAllRoutesForUserWeakEventHandler.EventHandler;
            clientServices.Server.ReadRouteCompleted += this.readRouteWeakEventHandler.EventHandler;
            clientServices.Server.UpdateRouteCompleted += this.updateRouteWeakEventHandler.EventHandler;
            clientServices.Server.DeleteRouteCompleted += this.deleteRouteWeakEventHandler.EventHandler;

            // The two completion handlers subscribed here are the only ones, together with
            // createRoutesAndGetAllRoutesForUser, that marshal themselves onto the UI thread
            // before touching the cache.
            clientServices.Server.ReadOwnedAndSharedRoutesCompleted += this.readOwnedAndSharedRoutesCompletedWeakEventHandler.EventHandler;
            clientServices.Server.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted += this.createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler.EventHandler;
        }

        /// <summary>
        /// Gets value indicating whether the server call is in progress.
        /// </summary>
        public virtual bool ServerCallInProgress
        {
            // Reads the flag under syncObj. The lockTaken pattern releases the lock only if
            // Monitor.Enter actually acquired it.
            get
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.syncObj, ref lockTaken);
                    return this._serverCallInProgress;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.syncObj);
                    }
                }
            }

            // The setter is private, so only Reinitialize and the read completion handler change
            // the flag. They set it while already holding syncObj, which works because Monitor
            // locks are reentrant on the same thread.
            private set
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.syncObj, ref lockTaken);
                    this._serverCallInProgress = value;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.syncObj);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets actual cache with data.
        /// </summary>
        private GuardedRouteData[] routesDataCache
        {
            // Never returns null: a missing array is replaced by an empty one on first read. The
            // live internal array is returned, not a copy, so element writes through this getter
            // change the cache itself.
            get
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.syncObj, ref lockTaken);

                    if (this._routesDataCache == null)
                    {
                        this._routesDataCache = new GuardedRouteData[0];
                    }

                    return this._routesDataCache;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.syncObj);
                    }
                }
            }

            // Any assigned array is copied with a shallow Clone, so later changes to the caller's
            // array, for example a server result, do not reach the cache. A null assignment is
            // stored as an empty array.
            set
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.syncObj, ref lockTaken);
                    if (value != null)
                    {
                        this._routesDataCache = (GuardedRouteData[])value.Clone();
                    }
                    else
                    {
                        this._routesDataCache = new GuardedRouteData[0];
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.syncObj);
                    }
                }
            }
        }

        /// <summary>
        /// Start update of data.
        /// </summary>
        public void ReadOwnedAndSharedRoutesAsync()
        {
            // If no server read is pending, the event is raised synchronously with a copy of the
            // current cache. While a read is pending, the call is ignored and subscribers receive
            // the data when readOwnedAndSharedRoutesCompleted succeeds. For example, right after
            // Reinitialize started a read the flag is true, so nothing is raised until the server
            // answers.
            if (!this.ServerCallInProgress)
            {
                this.RaiseReadOwnedAndSharedRoutesCompleted();
            }
        }

        /// <summary>
        /// Gets newly readed route data.
        /// </summary>
        public event Action<GuardedRouteData[]> ReadOwnedAndSharedRoutesCompleted
        {
            // Subscription uses its own lock rather than syncObj. The same lock is held while
            // handlers run, so a subscribe or unsubscribe from another thread waits until the
            // raising completes.
            add
            {
                bool lockTaken = false; 
                try
                {
                    Monitor.Enter(this.readOwnedAndSharedRoutesCompletedSyncObj, ref lockTaken);
                    this._readOwnedAndSharedRoutesCompleted += value;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.readOwnedAndSharedRoutesCompletedSyncObj);
                    }
                }
            }

            remove
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.readOwnedAndSharedRoutesCompletedSyncObj, ref lockTaken);
                    this._readOwnedAndSharedRoutesCompleted -= value;
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.readOwnedAndSharedRoutesCompletedSyncObj);
                    }
                }
            }
        }

        /// <summary>
        /// Gets newly readed route data.
        /// </summary>
        private event Action<GuardedRouteData[]> _readOwnedAndSharedRoutesCompleted;

        /// <summary>
        /// Gets guarded route from cache.
        /// </summary>
        /// <param name="extRouteID">Searched route ID.</param>
        /// <param name="extRoute">Founded route.</param>
        /// <returns>Indicator if the route was founded.</returns>
        public bool GetRouteNoWait(Guid extRouteID, out GuardedRouteData extRoute)
        {
            // Searches the cache without contacting the server. It returns false and sets extRoute
            // to null when the cache is empty or holds no route with that ID.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);
                var routes = this.routesDataCache;
                // Linear search that takes the first match, so if duplicate IDs are ever present
                // the earliest one is returned.
                extRoute = routes.Where(r => r.ID == extRouteID).FirstOrDefault();

                return extRoute != null;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Set up data reload after restart.
        /// </summary>
        public void Reinitialize()
        {
            // The whole reset runs under syncObj, so handlers on other threads cannot interleave
            // with the clearing of the cache and the start of the read.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);

                // The cache is emptied before the permission check, so a user without permission
                // ends up with an empty cache.
                this.routesDataCache = new GuardedRouteData[0];
                var currentUser = this.clientServices.Server.CurrentUser;

                if (currentUser != null)
                {
                    // Holding any one of read, update or create guarded route permission is enough
                    // to start the read. A null current user falls through to the log message.
                    if (currentUser.Permisions.Contains(UserPermision.ReadGuardedRoute) ||
                        currentUser.Permisions.Contains(UserPermision.UpdateGuardedRoute) ||
                        currentUser.Permisions.Contains(UserPermision.CreateGuardedRoute))
                    {
                        // The flag is set before the request is issued, so a
                        // ReadOwnedAndSharedRoutesAsync call made meanwhile does not hand out the
                        // empty cache. The return still runs the finally block that releases the
                        // lock.
                        this.ServerCallInProgress = true;
                        this.clientServices.Server.ReadOwnedAndSharedRoutesAsync();
                        return;
                    }
                }

                // Reached when there is no current user or the user lacks all three permissions.
                // No server call is made and the flag is left unchanged.
                this.log.Info("No permission for read routes from server => reading of routes hasn't been started");
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Raises ReadOwnedAndSharedRoutesCompleted event.
        /// </summary>
        private void RaiseReadOwnedAndSharedRoutesCompleted()
        {
            // Any exception, including one thrown by a subscriber, is logged and not rethrown.
            // With a multicast delegate, an exception in one subscriber stops the subscribers
            // after it.
            try
            {
                GuardedRouteData[] copiedData;
                // A shallow copy is taken under syncObj, so subscribers get an array that later
                // cache changes do not alter. The route objects inside it are still shared.
                lock (this.syncObj)
                {
                    copiedData = (GuardedRouteData[])this.routesDataCache.Clone();
                }

                // The delegate is read and invoked while holding the subscription lock. Handlers
                // therefore run with that lock held but without syncObj, so other threads can
                // update the cache during delivery.
                lock (this.readOwnedAndSharedRoutesCompletedSyncObj)
                {
                    Action<GuardedRouteData[]> handler = this._readOwnedAndSharedRoutesCompleted;
                    if (handler != null)
                    {
                        handler(copiedData);
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Error("RaiseReadOwnedAndSharedRoutesCompleted EXCEPTION", ex);
            }
        }

        /// <summary>
        /// Handles end of updating of route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void readOwnedAndSharedRoutesCompleted(object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.ReadOwnedAndSharedRoutesCompletedEventArgs e)
        {
            // Server completions may arrive off the UI thread. In that case the same method is
            // re-posted to the dispatcher with the same arguments, and any exception from
            // BeginInvoke is swallowed, which drops that result.
            if (!this.uiDispatcher.CheckAccess())
            {
                try
                {
                    this.uiDispatcher.BeginInvoke(new Action<object, ReadOwnedAndSharedRoutesCompletedEventArgs>(this.readOwnedAndSharedRoutesCompleted), new object[] { sender, e });
                }
                catch
                {
                }
            }
            else
            {
                // The decision to raise is recorded inside the lock but acted on after the lock is
                // released, so subscribers do not run while syncObj is held.
                bool raiseReadOwnedAndSharedRoutesCompleted = false;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.syncObj, ref lockTaken);
                    // The flag is cleared first. On success it stays cleared, which re-enables
                    // ReadOwnedAndSharedRoutesAsync.
                    this.ServerCallInProgress = false;
                    if (e.Error == null && !e.Cancelled)
                    {
                        // The setter copies the server array. A null result becomes an empty cache
                        // and is still announced.
                        this.routesDataCache = e.Result;
                        raiseReadOwnedAndSharedRoutesCompleted = true;
                    }
                    else
                    {
                        // On cancellation or error, the failure is logged and the same read is
                        // issued again with the flag set back to true. This method has no retry
                        // limit, so it keeps repeating until a call succeeds.
                        if (e.Cancelled)
                        {
                            this.log.Error("readOwnedAndSharedRoutesCompleted Cancel");
                        }
                        else
                        {
                            this.log.Error("readOwnedAndSharedRoutesCompleted EXCEPTION", e.Error);
                        }

                        this.ServerCallInProgress = true;
                        this.clientServices.Server.ReadOwnedAndSharedRoutesAsync();
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.syncObj);
                    }
                }

                // The event is raised only for a successful read, never on the retry path.
                if (raiseReadOwnedAndSharedRoutesCompleted)
                {
                    this.RaiseReadOwnedAndSharedRoutesCompleted();
                }
            }
        }

        /// <summary>
        /// Handles end of creation of routes by existing rides.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted(object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs e)
        {
            // Follows the same UI-thread marshalling as the read handler, and a failed BeginInvoke
            // again drops the result silently.
            if (!this.uiDispatcher.CheckAccess())
            {
                try
                {
                    this.uiDispatcher.BeginInvoke(new Action<object, CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(this.createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted), new object[] { sender, e });
                }
                catch
                {
                }
            }
            else
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this.syncObj, ref lockTaken);
                    // On success, the whole cache is replaced with the returned route list. The
                    // in-progress flag is not touched and the event is not raised, so subscribers
                    // see the new data only at their next ReadOwnedAndSharedRoutesAsync call.
                    if (e.Error == null && !e.Cancelled)
                    {
                        this.routesDataCache = e.Result;
                    }
                    else
                    {
                        if (e.Cancelled)
                        {
                            this.log.Error("createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted Cancel");
                        }
                        else
                        {
                            this.log.Error("createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted EXCEPTION", e.Error);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this.syncObj);
                    }
                }
            }
        }

        /// <summary>
        /// Handles end of creation of guarded route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void guardedRouteChanged(object sender, GuardedRouteChangedReceivedEventArgs e)
        {
            // Runs on the thread that raised the server event, with no dispatcher hop, and relies
            // on syncObj alone. An error, a cancellation or a null route leaves the cache
            // unchanged without logging.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);
                if (e.Error == null && !e.Cancelled)
                {
                    var route = e.extRoute;

                    if (route != null)
                    {
                        bool found = false;

                        // The getter returns the live array, so this assignment replaces the entry
                        // inside the cache in place. The loop does not break, so every entry with
                        // the same ID is replaced.
                        for (int i = 0; i < this.routesDataCache.Length; i++)
                        {
                            if (this.routesDataCache[i].ID == route.ID)
                            {
                                this.routesDataCache[i] = route;
                                found = true;
                            }
                        }
                        // For an unknown ID, the route is appended. Example: a cache of 3 routes
                        // gives tmp of length 4, the 3 old entries are copied to indexes 0 to 2,
                        // and the new route goes to index 3.
                        if (!found)
                        {
                            var tmp = new GuardedRouteData[this.routesDataCache.Length + 1];
                            for (int i = 0; i < this.routesDataCache.Length; i++)
                            {
                                tmp[i] = this.routesDataCache[i];
                            }

                            tmp[tmp.Length - 1] = route;
                            // The setter clones tmp, so the cache holds its own copy of the grown
                            // array.
                            this.routesDataCache = tmp;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Handles end of creation of guarded route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void onReadRoute(object sender, ReadRouteCompletedEventArgs e)
        {
            // Performs the same upsert by ID as guardedRouteChanged, using the route returned by a
            // read request. Failures and a null result are ignored without logging, and no event
            // is raised.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);
                if (e.Error == null && !e.Cancelled)
                {
                    var route = e.Result;

                    if (route != null)
                    {
                        bool found = false;

                        for (int i = 0; i < this.routesDataCache.Length; i++)
                        {
                            if (this.routesDataCache[i].ID == route.ID)
                            {
                                this.routesDataCache[i] = route;
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            var tmp = new GuardedRouteData[this.routesDataCache.Length + 1];
                            for (int i = 0; i < this.routesDataCache.Length; i++)
                            {
                                tmp[i] = this.routesDataCache[i];
                            }

                            tmp[tmp.Length - 1] = route;
                            this.routesDataCache = tmp;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Handles end of creation of guarded route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void onUpdateRoute(object sender, UpdateRouteCompletedEventArgs e)
        {
            // Performs the same upsert by ID with the route returned by an update request. The
            // cache changes without notifying subscribers of ReadOwnedAndSharedRoutesCompleted.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);
                if (e.Error == null && !e.Cancelled)
                {
                    var route = e.Result;
                    if (route != null)
                    {
                        bool found = false;

                        for (int i = 0; i < this.routesDataCache.Length; i++)
                        {
                            if (this.routesDataCache[i].ID == route.ID)
                            {
                                this.routesDataCache[i] = route;
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            var tmp = new GuardedRouteData[this.routesDataCache.Length + 1];
                            for (int i = 0; i < this.routesDataCache.Length; i++)
                            {
                                tmp[i] = this.routesDataCache[i];
                            }

                            tmp[tmp.Length - 1] = route;
                            this.routesDataCache = tmp;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Handles end of creation of guarded route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void onDeleteRoute(object sender, DeleteRouteCompletedEventArgs e)
        {
            // Removes every cached route whose ID equals the Guid returned by the delete request.
            // Errors and cancellations leave the cache unchanged without logging.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);
                if (e.Error == null && !e.Cancelled)
                {
                    Guid route = e.Result;
                    // Matches are first set to null in place and counted, then compacted in one
                    // pass. Example: cache [A, B, A] and deleted ID A gives [null, B, null], a
                    // counter of 2, and a final cache of [B].
                    int counter = 0;
                    for (int i = 0; i < this.routesDataCache.Length; i++)
                    {
                        if (this.routesDataCache[i].ID == route)
                        {
                            this.routesDataCache[i] = null;
                            counter++;
                        }
                    }

                    // When no entry matched, the cache is left as it was and no new array is
                    // allocated.
                    if (counter > 0)
                    {
                        this.routesDataCache = this.routesDataCache.Where(r => r != null).ToArray();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Handles end of creation of guarded route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void allGuardedRoutesForUser(object sender, AllGuardedRoutesForUserReceivedEventArgs e)
        {
            // A push of the full route list replaces the cache wholesale; a null list becomes an
            // empty cache through the setter. This handler runs on the raising thread and does not
            // raise the event.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.syncObj, ref lockTaken);
                if (e.Error == null && !e.Cancelled)
                {
                    var routes = e.extRoutes;

                    this.routesDataCache = routes;
                }
                else
                {
                    // Error is checked before cancellation, so a result that carries both is
                    // logged as an error.
                    if (e.Error != null)
                    {
                        this.log.Error("allGuardedRoutesForUser ERROR", e.Error);
                    }
                    else
                    {
                        this.log.Error("allGuardedRoutesForUser CANCEL");
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.syncObj);
                }
            }
        }

        /// <summary>
        /// Handles end of creation of guarded route cache.
        /// </summary>
        /// <param name="sender">Handler parameter.</param>
        /// <param name="e">Result of server call.</param>
        private void createRoutesAndGetAllRoutesForUser(object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.CreateRoutesAndGetAllRoutesForUserCompletedEventArgs e)
        {
            // Marshals to the UI thread like the other completion handlers. On that thread it
            // takes no explicit lock, because the cache setter locks syncObj by itself.
            if (!this.uiDispatcher.CheckAccess())
            {
                try
                {
                    this.uiDispatcher.BeginInvoke(new Action<object, CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(this.createRoutesAndGetAllRoutesForUser), new object[] { sender, e });
                }
                catch
                {
                }
            }
            else
            {
                // On success, the returned list replaces the cache. Otherwise exactly one log
                // entry is written, for the error if there is one and for the cancellation if not.
                if (e.Error == null && !e.Cancelled)
                {
                    this.routesDataCache = e.Result;
                    return;
                }

                if (e.Error != null)
                {
                    this.log.Error("createRoutesAndGetAllRoutesForUser ERROR", e.Error);
                    return;
                }

                this.log.Error("createRoutesAndGetAllRoutesForUser CANCEL");
            }
        }

        #region Interner Fileds
        private DanielVaughan.Logging.ILog log;

        private Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface.IClientViewModelServices clientServices;
        /// <summary>
        /// Current route data cache.
        /// </summary>
        private GuardedRouteData[] _routesDataCache;

        /// <summary>
        /// Server call condition.
        /// </summary>
        private bool _serverCallInProgress;

        /// <summary>
        /// These fields hold the inner delegates wrapped by the WeakReferenceEventHandler fields
        /// below, so each delegate stays reachable from this instance for its whole lifetime.
        /// </summary>
        private EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs> readOwnedAndSharedRoutesCompletedReference; 
        private EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference;
        private EventHandler<GuardedRouteChangedReceivedEventArgs> guardedRouteChangedReference;
        private EventHandler<AllGuardedRoutesForUserReceivedEventArgs> allGuardedRoutesForUserReference;
        private EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> createRoutesAndGetAllRoutesForUserReference;
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs> readOwnedAndSharedRoutesCompletedWeakEventHandler;
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler;
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<GuardedRouteChangedReceivedEventArgs> guardedRouteChangedWeakEventHandler;
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<AllGuardedRoutesForUserReceivedEventArgs> allGuardedRoutesForUserWeakEventHandler;
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> createRoutesAndGetAllRoutesForUserWeakEventHandler;

        /// <summary>
        /// UI dispatcher for access evoking.
        /// </summary>
        private Ixrazo.Utils.Silverlight.Interface.IUIDispatcher uiDispatcher;

        /// <summary>
        /// These are the delegate references for the read, update and delete completions, paired
        /// with the wrapper fields that follow.
        /// </summary>
        private EventHandler<ReadRouteCompletedEventArgs> readRouteReference;
        private EventHandler<UpdateRouteCompletedEventArgs> updateRouteReference;
        private EventHandler<DeleteRouteCompletedEventArgs> deleteRouteReference;

        private WeakReferenceEventHandler<ReadRouteCompletedEventArgs> readRouteWeakEventHandler;
        private WeakReferenceEventHandler<UpdateRouteCompletedEventArgs> updateRouteWeakEventHandler;
        private WeakReferenceEventHandler<DeleteRouteCompletedEventArgs> deleteRouteWeakEventHandler;

        #endregion
    }
}
