/*
 * Produces one track manager per watched device from a fixed set of shared services injected once.
 * Create looks the device up by ID in the client services. When the device is found, it passes the
 * device's ID, its configuration and every stored dependency to a new OneTrackManager; an unknown
 * ID yields null. The factory keeps no per-device state, so each call builds a fresh manager.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Implementace metod <see cref="IOneTrackManagerFactory"/>.
    /// </summary>
    public class OneTrackManagerFactory : IOneTrackManagerFactory
    {
        #region Attributes

        /// <summary>
        /// These dependencies are handed unchanged to every manager Create builds, so all managers
        /// from one factory share the same instances.
        /// </summary>
        private readonly IUIDispatcher dispatcher;
        private readonly IClientViewModelServices clientServices;
        private readonly IMapDeviceTrackFactory trackFactory;
        private readonly IMapDeviceTrackItemFactory trackItemFactory;
        private readonly IBaseStationDetector baseStationDetector;
        private IRideTypeDetector rideTypeDetector;

        #endregion

        #region Lifecycle

        public OneTrackManagerFactory(
            IUIDispatcher extDispatcher, 
            IClientViewModelServices extClientServices, 
            IMapDeviceTrackFactory extTrackFactory, 
            IMapDeviceTrackItemFactory extTrackItemFactory, 
            IBaseStationDetector extBaseStationDetector,
            IRideTypeDetector extRideTypeDetector
            )
        {
            // Each dependency is checked in parameter order, and the first null one is reported by
            // its parameter name before any field is assigned.
            if (extDispatcher == null)
            {
                throw new ArgumentNullException("extDispatcher");
            }
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }
            if (extTrackFactory == null)
            {
                throw new ArgumentNullException("extTrackFactory");
            }
            if (extTrackItemFactory == null)
            {
                throw new ArgumentNullException("extTrackItemFactory");
            }
            if (extBaseStationDetector == null)
            {
                throw new ArgumentNullException("extBaseStationDetector");
            }
            if (extRideTypeDetector == null)
            {
                throw new ArgumentNullException("extRideTypeDetector");
            }

            dispatcher = extDispatcher;
            clientServices = extClientServices;
            trackFactory = extTrackFactory;
            trackItemFactory = extTrackItemFactory;
            baseStationDetector = extBaseStationDetector;
            clientServices = extClientServices;
            rideTypeDetector = extRideTypeDetector;
        }

        #endregion

        #region Public Methods

        public BaseStationMapTracesManager.OneTrackManager Create(Guid extDeviceID)
        {
            // The lookup happens on every call, so the new manager receives whatever configuration
            // GetDevice returns at that time.
            WatchedDevice device = clientServices.GetDevice(extDeviceID);
            if (device != null)
            {
                return new BaseStationMapTracesManager.OneTrackManager(extDeviceID, device.Config,
                    dispatcher, trackFactory, trackItemFactory, baseStationDetector, clientServices, rideTypeDetector);
            }
            // Callers must handle null here, as no exception signals an unknown device ID.
            return null;
        }

        #endregion
    }
}
