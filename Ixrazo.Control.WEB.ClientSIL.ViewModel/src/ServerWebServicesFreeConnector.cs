namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
	using System;
	using System.ServiceModel;
	using DanielVaughan.Logging;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree;

	/// <summary>
	/// Connector to the WEB services that the server offers without login (IWebUIServicesFree):
	/// the version of the client on the server. Built as ServerWebServicesConnector: one client
	/// instance, made on first use and made again after it has faulted or closed; the result comes
	/// in GetVersionCompleted.
	/// </summary>
	public class ServerWebServicesFreeConnector : IServerFreeServices {

		// always https, beside WebUIServices.svc (in browser and out of it)
		private static string MakeWebServiceUri() {
			return new Uri(new Uri(ServerWebServicesConnector.MakeWebServiceUri()), "WebUIServicesFree.svc").ToString();
		}

		object syncObj = new object();
		DanielVaughan.Logging.ILog log;
		PollingDuplexHttpBinding transportOnlySecurityPDBinding;
		WebUIServicesFreeClient _webServicesFree;
		EventHandler<GetVersionCompletedEventArgs> getVersionCompleted;

		public ServerWebServicesFreeConnector(ILog extLog) {
			if (extLog == null)
				throw new System.ArgumentNullException("extLog");

			this.log = extLog;
			this.transportOnlySecurityPDBinding = new PollingDuplexHttpBinding(PollingDuplexHttpSecurityMode.Transport, PollingDuplexMode.MultipleMessagesPerPoll) { UseTextEncoding = false, MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = 2147483647, InactivityTimeout = new TimeSpan(0, 10, 0), SendTimeout = new TimeSpan(0, 10, 0), ReceiveTimeout = new TimeSpan(0, 10, 0) };
		}

		/// <summary>
		/// The client instance; a new one when there is none or the old one can carry no more calls.
		/// </summary>
		WebUIServicesFreeClient webServicesFree {
			get {
				lock (syncObj) {
					if ((_webServicesFree == null) || (_webServicesFree.State == CommunicationState.Faulted) || (_webServicesFree.State == CommunicationState.Closed) || (_webServicesFree.State == CommunicationState.Closing)) {
						if (_webServicesFree != null)
							log.Warn("webServicesFree._get(): _webServicesFree is in Closed or Closing or Faulted state => reinit");
						DisposeWebServicesInstance();
						InitWebServicesInstance();
					}
					return _webServicesFree;
				}
			}
		}

		private void InitWebServicesInstance() {
			try {
				WebUIServicesFreeClient lWS = new WebUIServicesFreeClient(transportOnlySecurityPDBinding, new EndpointAddress(MakeWebServiceUri()));
				lWS.GetVersionCompleted += new EventHandler<GetVersionCompletedEventArgs>(_getVersionCompleted);
				lock (syncObj) {
					_webServicesFree = lWS;
				}
			} catch (Exception exc) {
				log.Error("InitWebServicesInstance() EXCEPTION", exc);
			}
		}

		private void DisposeWebServicesInstance() {
			WebUIServicesFreeClient oldWebServices;
			lock (syncObj) {
				oldWebServices = _webServicesFree;
				_webServicesFree = null;
			}
			if (oldWebServices != null) {
				oldWebServices.GetVersionCompleted -= new EventHandler<GetVersionCompletedEventArgs>(_getVersionCompleted);
				oldWebServices.Abort();
			}
		}

		/// <summary>
		/// Handles the end of the version request (GetVersionCompleted) of webServicesFree
		/// </summary>
		private void _getVersionCompleted(object sender, GetVersionCompletedEventArgs e) {
			try {
				if (e.Error != null) {
					// error handling is only between ClientSIL <--> ViewModel; a FaultException keeps the instance
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_getVersionCompleted ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<GetVersionCompletedEventArgs> h = this.getVersionCompleted;
				if (h != null) {
					h(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_getVersionCompleted EXCEPTION", ex);
				throw;
			}
		}

		#region IServerFreeServices

		public void GetVersionAsync() {
			try {
				webServicesFree.GetVersionAsync();
			} catch (Exception ex) {
				log.Error("GetVersionAsync() EXCEPTION", ex);
				DisposeWebServicesInstance();
				throw;
			}
		}

		public event EventHandler<GetVersionCompletedEventArgs> GetVersionCompleted {
			add {
				lock (syncObj) {
					getVersionCompleted += value;
				}
			}
			remove {
				lock (syncObj) {
					getVersionCompleted -= value;
				}
			}
		}

		#endregion IServerFreeServices
	}
}
