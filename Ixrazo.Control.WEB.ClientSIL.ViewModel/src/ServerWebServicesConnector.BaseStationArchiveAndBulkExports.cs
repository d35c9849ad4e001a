/*
 * Forwards base-station archive queries and bulk-export requests from the client view model to the
 * asynchronous web-service proxy in the shared webServices field. Each method makes exactly one
 * proxy call inside a try block, and on failure writes to the shared log and rethrows. The two
 * archive queries pass the caller's user state through unchanged. The export methods instead pair
 * the export format with the caller's output stream in a Tuple, which becomes the user state. A
 * Completed event is declared next to each request, typed with the event-args for its result.
 */
using DanielVaughan.Logging;

using System;
using System.IO;
using System.Linq;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{ 
    public partial class ServerWebServicesConnector : IServerServices
    {

        #region Async log retrieval from server
        public event EventHandler<GetRidesWithLazyDataCompletedEventArgs> GetRidesWithLazyDataCompleted;

        public event EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs> GetDeviceStatesOfInProgressRideCompleted;
        #endregion Async log retrieval from server

        public void GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(
			Guid extDeviceID,
			Guid extRequestID,
			Guid[] extRequestIDsForCancel,
            object extUserState)
        {
			// The try block covers only the synchronous start of the proxy call, so anything
			// raised after the proxy call returns cannot reach this catch.
			try
			{
				// Arguments are forwarded in their original order. The caller's user state passes
				// through untouched, so the caller decides what identifies this request.
				webServices.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(
					extDeviceID,
					extRequestID,
					extRequestIDsForCancel,
                    extUserState);
			 }
			catch (Exception ex)
			{
				// The error is logged under the method name before it is rethrown, so it is
				// recorded and the caller still receives it.
				log.Error("GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync() EXCEPTION", ex );
				throw ex;
			}
        }

        public event EventHandler<GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs> GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted;


        /// <summary>
        /// This works like the leaving query, with extDate added after the device ID. The date goes
        /// to the proxy exactly as given, with no check or conversion here.
        /// </summary>
        public void GetDeviceStatesArchiveByBaseStationForDateAsync(
			Guid extDeviceID,
			DateTime extDate,
			Guid extRequestID,
			Guid[] extRequestIDsForCancel,
            object extUserState)
        {
			try
			{
				webServices.GetDeviceStatesArchiveByBaseStationForDateAsync(
						extDeviceID,
						extDate,
						extRequestID,
						extRequestIDsForCancel,
                        extUserState);
			}
			catch (Exception ex)
			{
				log.Error("GetDeviceStatesArchiveByBaseStationForDateAsync() EXCEPTION", ex );
				throw ex;
			}
        }

        public event EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs> GetDeviceStatesArchiveByBaseStationForDateCompleted;

        #region Bulk Exports 
		/// <summary>
		/// The caller supplies no user state here. The requested format and the destination stream
		/// are bundled together as the user state instead, so both stay tied to this particular
		/// export request.
		/// </summary>
		public void BulkExportRidesAsync(ExportFormat extRequestedFormat, 
            Guid[] extDeviceIDs, 
            DateTime extIntervalBegin, 
            DateTime extIntervalEnd, 
            Stream extExportedDataFile)
		{
			try
			{
				// Nothing here writes to, flushes or disposes extExportedDataFile, so the caller
				// keeps ownership and the stream only travels with the call. A null stream or
				// device array is forwarded as it is.
				webServices.BulkExportRidesAsync(
					extRequestedFormat,
					extDeviceIDs,
					extIntervalBegin,
					extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
			}
			catch (Exception ex)
			{
				log.Error("BulkExportRidesAsync() EXCEPTION", ex );
				throw ex;
			}
        }

        public event EventHandler<BulkExportRidesCompletedEventArgs> BulkExportRidesCompleted;

		/// <summary>
		/// This matches BulkExportRidesAsync except for the proxy operation it calls. It keeps the
		/// same argument order and the same Tuple shape of user state.
		/// </summary>
		public void BulkExportDaysAsync(ExportFormat extRequestedFormat, 
            Guid[] extDeviceIDs, 
            DateTime extIntervalBegin, 
            DateTime extIntervalEnd, 
            Stream extExportedDataFile)
		{
			try
			{
				webServices.BulkExportDaysAsync(
					extRequestedFormat,
					extDeviceIDs,
					extIntervalBegin,
					extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
			}
			catch (Exception ex)
			{
				log.Error("BulkExportDaysAsync() EXCEPTION", ex );
				throw ex;
			}
        }

        public event EventHandler<BulkExportDaysCompletedEventArgs> BulkExportDaysCompleted;


		/// <summary>
		/// Month-based variant, with the same argument order and Tuple user state as the ride and
		/// day exports.
		/// </summary>
		public void BulkExportMonthsAsync(ExportFormat extRequestedFormat, 
            Guid[] extDeviceIDs, 
            DateTime extIntervalBegin, 
            DateTime extIntervalEnd, 
            Stream extExportedDataFile)
		{
			try
			{
				webServices.BulkExportMonthsAsync(
					extRequestedFormat,
					extDeviceIDs,
					extIntervalBegin,
					extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
			}
			catch (Exception ex)
			{
				log.Error("BulkExportMonthsAsync() EXCEPTION", ex );
				throw ex;
			}
        }

        public event EventHandler<BulkExportMonthsCompletedEventArgs> BulkExportMonthsCompleted;

        /// <summary>
        /// extEngineCounterInput is added between the device IDs and the interval. Its range is not
        /// checked here, so any byte value from 0 to 255 reaches the proxy.
        /// </summary>
        public void BulkExportEngineCounterAsync(ExportFormat extRequestedFormat, 
            Guid[] extDeviceIDs, 
            byte extEngineCounterInput, 
            DateTime extIntervalBegin, 
            DateTime extIntervalEnd, 
            Stream extExportedDataFile)
        {
            try
            {
                webServices.BulkExportEngineCounterAsync(
                    extRequestedFormat,
                    extDeviceIDs,
                    extEngineCounterInput,
                    extIntervalBegin,
                    extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
            }
            catch (Exception ex)
            {
                log.Error("BulkExportEngineCounterAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<BulkExportEngineCounterCompletedEventArgs> BulkExportEngineCounterCompleted;

		/// <summary>
		/// This follows the same forwarding pattern as the other exports, with the format passed
		/// both to the proxy and into the Tuple.
		/// </summary>
		public void BulkExportRidesThroughStateAsync(ExportFormat extRequestedFormat, 
            Guid[] extDeviceIDs, 
            DateTime extIntervalBegin, 
            DateTime extIntervalEnd, 
            Stream extExportedDataFile)
		{
			try
			{
				webServices.BulkExportRidesThroughStateAsync(
					extRequestedFormat,
					extDeviceIDs,
					extIntervalBegin,
					extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
			}
			catch (Exception ex)
			{
				log.Error("BulkExportRidesThroughStateAsync() EXCEPTION", ex );
				throw ex;
			}
        }

        public event EventHandler<BulkExportRidesThroughStateCompletedEventArgs> BulkExportRidesThroughStateCompleted;

        /// <summary>
        /// There is no format parameter. The proxy call receives none, and the Tuple records
        /// ExportFormat.HTML, so the user state reports HTML for every call of this method.
        /// </summary>
        public void BulkExportRidesAllVehiclesToOneFileAsync(
            Guid[] extDeviceIDs,
            DateTime extIntervalBegin,
            DateTime extIntervalEnd,
            Stream extExportedDataFile)
        {
            try
            {
                webServices.BulkExportRidesAllVehiclesToOneFileAsync(
                    extDeviceIDs,
                    extIntervalBegin,
                    extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(ExportFormat.HTML, extExportedDataFile));
            }
            catch (Exception ex)
            {
                log.Error("BulkExportRidesAllVehiclesToOneFileAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> BulkExportRidesAllVehiclesToOneFileCompleted;

        /// <summary>
        /// This has the same shape as BulkExportRidesAsync: the caller's format goes both to the
        /// proxy and into the Tuple alongside the stream.
        /// </summary>
        public void BulkExportRidesPerUserAsync(ExportFormat extRequestedFormat,
            Guid[] extDeviceIDs,
            DateTime extIntervalBegin,
            DateTime extIntervalEnd,
            Stream extExportedDataFile)
        {
            try
            {
                webServices.BulkExportRidesPerUserAsync(
                    extRequestedFormat,
                    extDeviceIDs,
                    extIntervalBegin,
                    extIntervalEnd,
                    new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
            }
            catch (Exception ex)
            {
                log.Error("BulkExportRidesPerUserAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<BulkExportRidesPerUserCompletedEventArgs> BulkExportRidesPerUserCompleted;

        #endregion Bulk Exports 

    }
}
