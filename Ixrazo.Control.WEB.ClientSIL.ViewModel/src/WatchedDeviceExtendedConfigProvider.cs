/*
 * Keeps a per-device cache of extended device configurations for the signed-in user, in step with
 * local storage and the server. After a successful login, the UI dispatcher runs a refresh. The
 * refresh reloads the cache from local storage, notes the highest ObjectVersion and asks the
 * server for configurations newer than that. Each completed request may start the next one, so the
 * requests form a chain. Configurations from that chain, from direct requests and from server
 * change callbacks share one path: it updates the cache, saves to local storage and raises
 * OnWatchedDeviceExtendedConfigChanged. The cache has its own lock, while syncObj guards
 * newestVersion, the outgoing requests and the subscriber list.
 */
using System.ServiceModel;
using System.ServiceModel.PollingDuplex;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Implements IWatchedDeviceExtendedConfigProvider and IDisposable; Dispose only detaches the
    /// four server event subscriptions made in the constructor.
    /// </summary>
    public class WatchedDeviceExtendedConfigProvider : IWatchedDeviceExtendedConfigProvider, IDisposable
    {
        #region private members

        /// <summary>
        /// Guards newestVersion, the issuing of GetNewerThanDeviceExtendedConfigAsync and the
        /// subscriber delegate; the cache dictionary is locked on itself instead.
        /// </summary>
        private readonly object syncObj;

        #region local injected objects
        private readonly IClientViewModelServices clientServices;
        private readonly ILog log;
        #endregion

        /// <summary>
        /// Latest known configuration per DeviceID; a newer arrival for the same device replaces
        /// the entry. Every access locks on the dictionary itself.
        /// </summary>
        private readonly Dictionary<Guid, WatchedDeviceExtendedConfig> extendedConfigurationCache;
        /// <summary>
        /// Lower bound sent to the server with the next request for newer configurations; it is
        /// default(DateTime), which is DateTime.MinValue, until the first refresh sets it.
        /// </summary>
        private DateTime newestVersion;

        #region External injected dependencies
        private readonly IUIDispatcher uiDispatcher;
        #endregion

        #region weak event handlers
        /// <summary>
        /// Each handler is kept twice. The plain delegate sits in a field of this provider, so it
        /// stays reachable as long as the provider does. The server event is given the EventHandler
        /// of a WeakReferenceEventHandler wrapper around it.
        /// </summary>
        private EventHandler<LoginCompletedEventArgs> loginCompletedReference;
        private WeakReferenceEventHandler<LoginCompletedEventArgs> loginCompletedWeakEventhandler;

        private EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> getNewerThanDeviceExtendedConfigCompletedReference;
        private WeakReferenceEventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> getNewerThanDeviceExtendedConfigCompletedWeakEventhandler;

        private EventHandler<GetDeviceExtendedConfigCompletedEventArgs> getDeviceExtendedConfigAsync_DirectServerCompletedReference;
        private WeakReferenceEventHandler<GetDeviceExtendedConfigCompletedEventArgs> getDeviceExtendedConfigAsync_DirectServerCompletedWeakEventhandler;

        private EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> deviceExtendedConfigChangedReceivedCallbackReference;
        private WeakReferenceEventHandler<DeviceExtendedConfigChangedReceivedEventArgs> deviceExtendedConfigChangedReceivedWeakEventHandler;
        #endregion

        #region event related variables
        private event Action<WatchedDeviceExtendedConfig> _onWatchedDeviceExtendedConfigChanged;
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Makes the unsubscription in Dispose run once, whether reached from Dispose or from the
        /// finalizer.
        /// </summary>
        private bool alreadyDisposed;
        #endregion

        #region helper functions
        /// <summary>
        /// Does nothing if no user is signed in. Otherwise it clears the cache and refills it from
        /// local storage, raising the change event for each loaded configuration. It then starts
        /// the server chain from the highest ObjectVersion seen. Devices missing from local storage
        /// therefore drop out of the cache.
        /// </summary>
        private void ProcessExtendeConfigurationsRefresh()
        {
            if (clientServices.Server.CurrentUser != null)
            {
                clientServices.LocalStorage.CheckAndCreateWatchedDeviceExtendedConfigStorage(clientServices.Server.CurrentUser);

                WatchedDeviceExtendedConfig[] deviceArr = clientServices.LocalStorage.LoadWatchedDeviceExtendedConfigurations(clientServices.Server.CurrentUser);

                lock (extendedConfigurationCache)
                {
                    extendedConfigurationCache.Clear();
                }

                // Running maximum of ObjectVersion ticks; e.g. loaded versions at 100 and 250
                // ticks give 250. With nothing stored it stays 0, which is DateTime.MinValue, so
                // the request asks for configurations newer than that.
                long versionTicks = 0;
                foreach (WatchedDeviceExtendedConfig extndCfg in deviceArr)
                {
                    versionTicks = Math.Max(extndCfg.ObjectVersion.Ticks, versionTicks);

                    lock (extendedConfigurationCache)
                    {
                        extendedConfigurationCache[extndCfg.DeviceID] = extndCfg;
                    }

                    RaiseOnWatchedDeviceExtendedConfigChanged(extndCfg);
                }

                // Setting the version and issuing the request under one lock keeps the two paired
                // against the completion handler, which does the same.
                lock (syncObj)
                {
                    newestVersion = new DateTime(versionTicks);
                    clientServices.Server.GetNewerThanDeviceExtendedConfigAsync(newestVersion);
                }
            }
        }
        #endregion

        #region service event handlers
        /// <summary>
        /// Only a login without error or cancellation triggers a refresh. The work is queued on the
        /// UI dispatcher rather than run on the callback thread, and the inner catch swallows a
        /// failure to queue it.
        /// </summary>
        private void loginCompleted(object sender, LoginCompletedEventArgs e)
        {
            try
            {
                if ((e.Error == null) && (!e.Cancelled))
                {
                    try
                    {
                        uiDispatcher.BeginInvoke(ProcessExtendeConfigurationsRefresh);
                    } catch {}
                }
            }
            catch (Exception exc)
            {
                log.Error("loginCompleted EXCEPTION", exc);
            }
        }

        /// <summary>
        /// Continues the polling chain. When e.extCompleted is false, the next request starts from
        /// the highest ObjectVersion in this batch, issued before the batch is processed. When it
        /// is true, no further request is made here. On error or cancellation the same version is
        /// requested again while a user is signed in, so a failed call does not end the chain.
        /// </summary>
        private void getNewerThanDeviceExtendedConfigCompleted(object sender, GetNewerThanDeviceExtendedConfigCompletedEventArgs e)
        {
            try
            {
                if ((e.Error == null) && (!e.Cancelled))
                {
                    WatchedDeviceExtendedConfig[] extDeviceExtConfigArr = e.Result;

                    if (!e.extCompleted)
                    {
                        // E.g. a batch with ObjectVersion ticks 300 and 500 makes the next request
                        // ask for configurations newer than 500 ticks.
                        DateTime maxObjVersion = extDeviceExtConfigArr.Max(rc => rc.ObjectVersion);

                        lock (syncObj)
                        {
                            newestVersion = maxObjVersion;
                            clientServices.Server.GetNewerThanDeviceExtendedConfigAsync(newestVersion);
                        }
                    }

                    foreach (WatchedDeviceExtendedConfig extGetNewerWatchedDeviceExtendedConfig in extDeviceExtConfigArr)
                    {
                        ProcessWatchedDeviceExtendedConfigChanged(extGetNewerWatchedDeviceExtendedConfig);
                    }
                }
                else if (clientServices.Server.CurrentUser != null)
                {
                    lock (syncObj)
                    {
                        clientServices.Server.GetNewerThanDeviceExtendedConfigAsync(newestVersion);
                    }
                }
            }
            catch (Exception exc)
            {
                log.Error("getNewerThanDeviceExtendedConfigCompleted EXCEPTION", exc);
            }
        }

        /// <summary>
        /// Result of a direct single-device request. It is passed on only if the call had no error
        /// and was not cancelled; exceptions are only logged.
        /// </summary>
        private void getDeviceExtendedConfigAsync_DirectServerCompleted(object sender, GetDeviceExtendedConfigCompletedEventArgs e)
        {
            try
            {
                if ((e.Error == null) && (!e.Cancelled))
                {
                    WatchedDeviceExtendedConfig extWatchedDeviceExtendedConfig = e.Result;

                    ProcessWatchedDeviceExtendedConfigChanged(extWatchedDeviceExtendedConfig);
                }
            }
            catch (Exception exc)
            {
                log.Error("getDeviceExtendedConfigAsync_DirectServerCompleted EXCEPTION", exc);
            }
        }

        /// <summary>
        /// Server notification of a changed configuration. A null payload, an error or a
        /// cancellation is logged and not processed. Unlike the other handlers, this one logs an
        /// exception and then throws it again to whoever raised the event.
        /// </summary>
        private void deviceExtendedConfigChangedReceivedCallback(object sender, DeviceExtendedConfigChangedReceivedEventArgs e)
        {
            try
            {
                if (e.Error == null && !e.Cancelled)
                {
                    WatchedDeviceExtendedConfig extWatchedDeviceExtendedConfig = e.extDeviceExtendedConfig;

                    if (extWatchedDeviceExtendedConfig != null)
                    {
                        ProcessWatchedDeviceExtendedConfigChanged(extWatchedDeviceExtendedConfig);
                    }
                    else
                    {
                        log.Error("DeviceExtendedConfigChangedReceivedCallback() extDeviceExtendedConfig is null");
                        return;
                    }
                }
                else if (e.Error != null)
                {
                    log.Error("DeviceExtendedConfigChangedReceivedCallback returned ERROR", e.Error);
                }
                else if (e.Cancelled)
                {
                    log.DebugFormat("DeviceExtendedConfigChangedReceivedCallback() call canceled");
                }
            }
            catch (Exception exc)
            {
                log.Error("DeviceExtendedConfigChangedReceivedCallback EXCEPTION", exc);
                throw exc;
            }
        }

        /// <summary>
        /// Null is ignored. Otherwise the device's cache entry is replaced, the item is saved to
        /// local storage for the current user, and subscribers are told. A storage failure is
        /// logged and does not stop the cache update or the event.
        /// </summary>
        private void ProcessWatchedDeviceExtendedConfigChanged(WatchedDeviceExtendedConfig extCfg)
        {
            if (extCfg != null)
            {
                // store config into cache
                lock (extendedConfigurationCache)
                {
                    extendedConfigurationCache[extCfg.DeviceID] = extCfg;
                }

                // store config into storage
                try
                {
                    clientServices.LocalStorage.SaveWatchedDeviceExtendedConfig(extCfg, clientServices.Server.CurrentUser);
                }
                catch (Exception exc)
                {
                    log.Error("SaveWatchedDeviceExtendedConfig EXCEPTION", exc);
                }

                RaiseOnWatchedDeviceExtendedConfigChanged(extCfg);
            }
        }
        #endregion

        #region Raize events
        /// <summary>
        /// Invokes subscribers while holding syncObj, so subscribing or unsubscribing from another
        /// thread waits until delivery ends. A subscriber's exception is logged and swallowed. As
        /// with any multicast delegate, subscribers after the throwing one are not called for that
        /// item.
        /// </summary>
        private void RaiseOnWatchedDeviceExtendedConfigChanged(WatchedDeviceExtendedConfig extWatchedDeviceExtendedConfig)
        {
            if (extWatchedDeviceExtendedConfig != null)
            {
                try
                {
                    lock (syncObj)
                    {
                        if (_onWatchedDeviceExtendedConfigChanged != null)
                        {
                            _onWatchedDeviceExtendedConfigChanged(extWatchedDeviceExtendedConfig);
                        }
                    }
                }
                catch (Exception exc)
                {
                    log.Error("RaiseOnWatchedDeviceExtendedConfigChanged EXCEPTION", exc);
                }
            }
            else
            {
                log.Error("RaiseOnWatchedDeviceExtendedConfigChanged extWatchedDeviceExtendedConfig is null");
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Throws ArgumentNullException for any null dependency. It then creates the cache and
        /// subscribes to four server events: login completed, newer-than completed, direct get
        /// completed and configuration changed. The constructor itself sends no server request.
        /// </summary>
        public WatchedDeviceExtendedConfigProvider(IUIDispatcher extUIDispatcher, IClientViewModelServices extClientServices, ILog extLog)
        {
            if (syncObj == null)
            {
                syncObj = new object();
            }

            if (extUIDispatcher ==  null) { throw new ArgumentNullException("extUIDispatcher"); }
            if (extClientServices == null) { throw new ArgumentNullException("extClientServices"); }
            if (extLog == null) { throw new ArgumentNullException("extLog"); }

            uiDispatcher = extUIDispatcher;
            clientServices = extClientServices;
            log = extLog;

            extendedConfigurationCache = new Dictionary<Guid, WatchedDeviceExtendedConfig>();

            // weak even handlers initialization            
            loginCompletedReference = new EventHandler<LoginCompletedEventArgs>(loginCompleted);
            loginCompletedWeakEventhandler = new WeakReferenceEventHandler<LoginCompletedEventArgs>(loginCompletedReference);
            clientServices.Server.LoginCompleted += loginCompletedWeakEventhandler.EventHandler;

            getNewerThanDeviceExtendedConfigCompletedReference = new EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs>(getNewerThanDeviceExtendedConfigCompleted);
            getNewerThanDeviceExtendedConfigCompletedWeakEventhandler = new WeakReferenceEventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs>(getNewerThanDeviceExtendedConfigCompletedReference);
            clientServices.Server.GetNewerThanDeviceExtendedConfigCompleted += getNewerThanDeviceExtendedConfigCompletedWeakEventhandler.EventHandler;

            getDeviceExtendedConfigAsync_DirectServerCompletedReference = new EventHandler<GetDeviceExtendedConfigCompletedEventArgs>(getDeviceExtendedConfigAsync_DirectServerCompleted);
            getDeviceExtendedConfigAsync_DirectServerCompletedWeakEventhandler = new WeakReferenceEventHandler<GetDeviceExtendedConfigCompletedEventArgs>(getDeviceExtendedConfigAsync_DirectServerCompletedReference);
            clientServices.Server.GetDeviceExtendedConfigCompleted_DirectServer += getDeviceExtendedConfigAsync_DirectServerCompletedWeakEventhandler.EventHandler;

            deviceExtendedConfigChangedReceivedCallbackReference = new EventHandler<DeviceExtendedConfigChangedReceivedEventArgs>(deviceExtendedConfigChangedReceivedCallback);
            deviceExtendedConfigChangedReceivedWeakEventHandler = new WeakReferenceEventHandler<DeviceExtendedConfigChangedReceivedEventArgs>(deviceExtendedConfigChangedReceivedCallbackReference);
            clientServices.Server.DeviceExtendedConfigChangedReceived += deviceExtendedConfigChangedReceivedWeakEventHandler.EventHandler;
        }

        /// <summary>
        /// Finalizer path: detaches the same server subscriptions if Dispose was never called.
        /// </summary>
        ~WatchedDeviceExtendedConfigProvider()
        {
            Dispose(false);
        }

        #region IWatchedDeviceExtendedConfigProvider implementation

        #region event
        /// <summary>
        /// Add and remove take syncObj, so changes to the subscriber list never overlap with
        /// delivery in RaiseOnWatchedDeviceExtendedConfigChanged.
        /// </summary>
        public event Action<WatchedDeviceExtendedConfig> OnWatchedDeviceExtendedConfigChanged
        {
            add
            {
                lock (syncObj)
                {
                    _onWatchedDeviceExtendedConfigChanged += value;
                }
            }

            remove
            {
                lock (syncObj)
                {
                    _onWatchedDeviceExtendedConfigChanged -= value;
                }
            }
        }
        #endregion

        #region IWatchedDeviceExtendedConfigProvider public functions
        /// <summary>
        /// Reads only the local cache and never contacts the server. It returns null for a device
        /// with no cached configuration, such as before the first refresh has run.
        /// </summary>
        public WatchedDeviceExtendedConfig GetDeviceExtendedConfigFromCache(Guid extDeviceId)
        {
            WatchedDeviceExtendedConfig rc = null;
            lock (extendedConfigurationCache)
            {
                if (extendedConfigurationCache.TryGetValue(extDeviceId, out rc))
                {
                    return rc;
                }
            }

            return null;
        }
        #endregion

        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool extDisposing)
        {
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                // The constructor throws before assigning clientServices when an argument is null,
                // so this guard covers the finalizer running on such a partly built object.
                if (clientServices != null)
                {
                    clientServices.Server.LoginCompleted -= loginCompletedWeakEventhandler.EventHandler;
                    clientServices.Server.GetNewerThanDeviceExtendedConfigCompleted -= getNewerThanDeviceExtendedConfigCompletedWeakEventhandler.EventHandler;
                    clientServices.Server.GetDeviceExtendedConfigCompleted_DirectServer -= getDeviceExtendedConfigAsync_DirectServerCompletedWeakEventhandler.EventHandler;
                    clientServices.Server.DeviceExtendedConfigChangedReceived -= deviceExtendedConfigChangedReceivedWeakEventHandler.EventHandler;
                }
            }
        }
        #endregion
    }
}
