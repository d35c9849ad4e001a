/*
 * Forwards export, device-position, extended-config and mileage requests to the webServices proxy;
 * any exception raised while starting a call is logged and rethrown, and results are surfaced
 * through the Completed events declared beside each method. Export requests carry a Tuple of the
 * requested format and the caller's stream as user state, so completion handling can recover both.
 * Exported files are fetched separately over HTTP: the download methods build a Download.ashx URL
 * beside the application's hosting path and report back through caller-supplied callbacks.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using DanielVaughan.Logging;
using System;
using System.Linq;
using System.Net;
using System.Text;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL;
using OpenReadCompletedEventHandler = Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface.OpenReadCompletedEventHandler;
using OpenReadCompletedEventArgs = Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface.OpenReadCompletedEventArgs;
using DownloadProgressChangedEventHandler = Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface.DownloadProgressChangedEventHandler;
using DownloadProgressChangedEventArgs = Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface.DownloadProgressChangedEventArgs;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
   public partial class ServerWebServicesConnector : IServerServices
	{
		#region Methods

      public event EventHandler<ExportDaysCompletedEventArgs> ExportDaysCompleted;

      /// <summary>
      /// Only starts the request; the format and target stream travel together as user state rather
      /// than as service arguments.
      /// </summary>
      public void ExportMonthsAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile)
      {
         try
         {
            webServices.ExportMonthsAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd,
                                          new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
         }
         catch (Exception ex)
         {
            // Only exceptions thrown synchronously while starting the call reach here; they are
            // logged and passed on to the caller.
            log.Error("ExportMonthsAsync() EXCEPTION", ex);
            throw ex;
         }
      }

      public event EventHandler<ExportMonthsCompletedEventArgs> ExportMonthsCompleted;

      /// <summary>
      /// Same pattern as ExportMonthsAsync, with extEngineCounterInput passed through unchanged to
      /// the proxy.
      /// </summary>
      public void ExportEngineCounterAsync(ExportFormat extRequestedFormat, Guid extDeviceId, byte extEngineCounterInput, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile)
      {
         try
         {
            webServices.ExportEngineCounterAsync(extRequestedFormat, extDeviceId, extEngineCounterInput, extIntervalBegin, extIntervalEnd,
                                                 new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
         }
         catch (Exception ex)
         {
            log.Error("ExportEngineCounterAsync() EXCEPTION", ex);
            throw ex;
         }
      }

      public event EventHandler<ExportEngineCounterCompletedEventArgs> ExportEngineCounterCompleted;

      /// <summary>
      /// Same forwarding pattern, again packing format and stream into the user state Tuple.
      /// </summary>
      public void ExportRidesThroughStateAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile)
      {
         try
         {
            webServices.ExportRidesThroughStateAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd,
                                                     new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));
         }
         catch (Exception ex)
         {
            log.Error("ExportRidesThroughStateAsync() EXCEPTION", ex);
            throw ex;
         }
      }

      public event EventHandler<ExportRidesThroughStateCompletedEventArgs> ExportRidesThroughStateCompleted;

      /// <summary>
      /// A new WebClient is created per call, so the handlers attached below belong to this one
      /// download only.
      /// </summary>
      public void DownloadExportedFileAsync(ExportFormat extRequestedFormat, string extFileName, OpenReadCompletedEventHandler extDownloadCompletedCallback, DownloadProgressChangedEventHandler extDownloadProgressCallback, Stream extExportedDataFile)
      {
         WebClient webClient = new WebClient();
         webClient.OpenReadCompleted += (sender, e) =>
         {
            // WebClient's Result throws when the operation failed or was cancelled, so it is read
            // only on success and null is passed otherwise; the callback must check Error and
            // Cancelled before using the stream.
            var args = new OpenReadCompletedEventArgs((e.Error == null && !e.Cancelled) ? e.Result : null, e.Cancelled, e.Error, e.UserState);
            // The completion callback is invoked without a null check, so callers must always
            // supply one.
            extDownloadCompletedCallback(sender, args);
         };

         // Progress reporting is optional; with a null callback no progress handler is attached.
         if (extDownloadProgressCallback != null)
         {
            webClient.DownloadProgressChanged += (sender, e) =>
            {
               var args = new DownloadProgressChangedEventArgs(e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage, e.UserState);
               extDownloadProgressCallback(sender, args);
            };
         }

         var uriBuilder = new UriBuilder();

         // exclude "clientbin" from the path and append the download handler
         string[] appPath = (Application.Current.Host.Source.AbsolutePath).Split('/');
         StringBuilder pathBuilder = new StringBuilder();
         // The last segment is dropped and empty segments are skipped. For
         // "/app/ClientBin/Client.xap" the split gives "", "app", "ClientBin", "Client.xap";
         // "app/" is kept and the loop stops at ClientBin, giving "app/Download.ashx".
         foreach (string element in appPath.Take(appPath.Length - 1))
         {
            if (element.Length > 0)
            {
               // The match ignores case, so "ClientBin" and "CLIENTBIN" both end the path; when no
               // such segment exists, every segment but the last is kept.
               if (String.Compare(element, "clientbin", StringComparison.OrdinalIgnoreCase) == 0)
                  break;
               else
                  pathBuilder.Append(element + '/');
            }
         }

         // The scheme, host and port of the application source are reused.
         uriBuilder = new UriBuilder(Application.Current.Host.Source.Scheme, Application.Current.Host.Source.Host, Application.Current.Host.Source.Port);
         // The path has no leading slash; UriBuilder adds one when the URI is built.
         uriBuilder.Path = pathBuilder + "Download.ashx";
         // The file name is appended exactly as passed, with cmd=def as the command value.
         uriBuilder.Query = "cmd=def&ef=" + extFileName;

         // The user state mirrors the export calls, so the completion callback receives the format
         // and stream in e.UserState.
         webClient.OpenReadAsync(uriBuilder.Uri, new Tuple<ExportFormat, Stream>(extRequestedFormat, extExportedDataFile));         
      }

      /// <summary>
      /// Builds the same Download.ashx URL as DownloadExportedFileAsync but with cmd=daef and the
      /// user id added to the query.
      /// </summary>
      public void DownloadAutomaticallyExportedFileAsync(string extFileName, Guid extUserID, OpenReadCompletedEventHandler extDownloadCompletedCallback, DownloadProgressChangedEventHandler extDownloadProgressCallback, Stream extExportedDataFile)
      {
         WebClient webClient = new WebClient();
         webClient.OpenReadCompleted += (sender, e) =>
         {
            var args = new OpenReadCompletedEventArgs((e.Error == null && !e.Cancelled) ? e.Result : null, e.Cancelled, e.Error, e.UserState);
            extDownloadCompletedCallback(sender, args);
         };

         if (extDownloadProgressCallback != null)
         {
            webClient.DownloadProgressChanged += (sender, e) =>
            {
               var args = new DownloadProgressChangedEventArgs(e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage, e.UserState);
               extDownloadProgressCallback(sender, args);
            };
         }

         // exclude "clientbin" from the path and append the download handler
         var uriBuilder = new UriBuilder();
         string[] appPath = (Application.Current.Host.Source.AbsolutePath).Split('/');
         StringBuilder pathBuilder = new StringBuilder();
         foreach (string element in appPath.Take(appPath.Length - 1))
         {
            if (element.Length > 0)
            {
               if (String.Compare(element, "clientbin", StringComparison.OrdinalIgnoreCase) == 0)
                  break;
               else
                  pathBuilder.Append(element + '/');
            }
         }

         // Scheme, host and port come from the application source, so the download targets the
         // server that served the application.
         uriBuilder = new UriBuilder(Application.Current.Host.Source.Scheme, Application.Current.Host.Source.Host, Application.Current.Host.Source.Port);
         uriBuilder.Path = pathBuilder + "Download.ashx";
         // Guid.ToString() uses the default hyphenated "D" format, for example 32 hex digits in
         // 8-4-4-4-12 groups.
         uriBuilder.Query = "cmd=daef&ef=" + extFileName + "&userid=" + extUserID.ToString();

         // Here the user state is the bare stream, not a Tuple, so a callback shared with
         // DownloadExportedFileAsync must handle both shapes.
         webClient.OpenReadAsync(uriBuilder.Uri, extExportedDataFile);
      }

      /// <summary>
      /// Only the device id is sent; any position data comes back through
      /// SendDevicePositionRequestCompleted.
      /// </summary>
      public void SendDevicePositionRequestAsync(Guid extDeviceId)
		{
			try
			{
                webServices.SendDevicePositionRequestAsync(extDeviceId);                
			}
			catch (Exception ex)
			{
				log.Error("SendDevicePositionRequestAsync() EXCEPTION", ex);
				throw ex;
			}
		}

      public event EventHandler<SendDevicePositionRequestCompletedEventArgs> SendDevicePositionRequestCompleted;

      /// <summary>
      /// Overload without user state; both overloads share the
      /// GetDeviceExtendedConfigCompleted_DirectServer event.
      /// </summary>
      public void GetDeviceExtendedConfigAsync_DirectServer(Guid extDeviceId)
      {
         try
         {
             webServices.GetDeviceExtendedConfigAsync(extDeviceId);             
         }
         catch ( Exception ex ) {
            log.Error( "GetDeviceExtendedConfigAsync( Guid) EXCEPTION", ex );
            throw ex;
         }
      }

      /// <summary>
      /// userState is handed to the proxy untouched so the completion handler can tell which
      /// request finished.
      /// </summary>
      public void GetDeviceExtendedConfigAsync_DirectServer(Guid extDeviceId, object userState)
      {
         try
         {
             webServices.GetDeviceExtendedConfigAsync(extDeviceId, userState);             
         }
         catch ( Exception ex ) {
            log.Error( "GetDeviceExtendedConfigAsync( Guid, object) EXCEPTION", ex );
            throw ex;
         }

      }

      public event EventHandler<GetDeviceExtendedConfigCompletedEventArgs> GetDeviceExtendedConfigCompleted_DirectServer;

      /// <summary>
      /// version: Jan 2016
      /// </summary>
      public void GetNewerThanDeviceExtendedConfigAsync(DateTime extLastExtendeConfigDbVersion)
      {
         try
         {
            webServices.GetNewerThanDeviceExtendedConfigAsync(extLastExtendeConfigDbVersion);             
         }
         catch ( Exception ex ) {
            log.Error( "GetNewerThanDeviceExtendedConfigAsync( Guid, object) EXCEPTION", ex );
            throw ex;
         }
      }

      public event EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> GetNewerThanDeviceExtendedConfigCompleted;

      /// <summary>
      /// The whole config object is sent; completion carries no result beyond
      /// AsyncCompletedEventArgs.
      /// </summary>
      public void UpdateDeviceExtendedConfigAsync(WatchedDeviceExtendedConfig extDeviceExtendedConfig)
      {
         try
         {
			 webServices.UpdateDeviceExtendedConfigAsync(extDeviceExtendedConfig);            
         }
         catch (Exception ex)
         {
            log.Error("UpdateDeviceExtendedConfigAsync() EXCEPTION", ex);
            throw ex;
         }
      }

      public event EventHandler<AsyncCompletedEventArgs> UpdateDeviceExtendedConfigCompleted;

      /// <summary>
      /// The volume per tick is in cubic centimetres, as the parameter name states, and is
      /// forwarded unchanged.
      /// </summary>
      public void UpdateDeviceFuelVolumePerOneTickAsync(Guid extDeviceId, float extFuelVolumePerOneTickCm3)
      {
         try
         {
			 webServices.UpdateDeviceFuelVolumePerOneTickAsync(extDeviceId, extFuelVolumePerOneTickCm3);            
         }
         catch (Exception ex)
         {
            log.Error("UpdateDeviceFuelVolumePerOneTickAsync() EXCEPTION", ex);
            throw ex;
         }
      }

      public event EventHandler<AsyncCompletedEventArgs> UpdateDeviceFuelVolumePerOneTickCompleted;

      /// <summary>
      /// The user state is typed as RidesBookDeviceMileage, so completion handlers receive a
      /// mileage object back as state.
      /// </summary>
      public void ApplyManualMileageReadingAsync(RidesBookDeviceMileage extMileage, RidesBookDeviceMileage extUserState)
      {
         try
         {
			 webServices.ApplyManualMileageReadingAsync(extMileage, extUserState);            
         }
         catch (Exception ex)
         {
            log.Error("ApplyManualMileageReadingAsync() EXCEPTION", ex);
            throw ex;
         }
      }

      public event EventHandler<AsyncCompletedEventArgs> ApplyManualMileageReadingCompleted;

      /// <summary>
      /// Reads mileages for one device; the device id is written into the error log line if
      /// starting the call fails.
      /// </summary>
      public void ReadDeviceMileagesAsync(Guid extDeviceID)
      {
         try
         {
			 webServices.ReadDeviceMileagesAsync(extDeviceID);
         }
         catch (Exception ex)
         {
            log.ErrorFormat(ex, "ReadDeviceMileagesAsync( {0}) EXCEPTION", extDeviceID);
            throw ex;
         }
      }
		#endregion
	}
}
