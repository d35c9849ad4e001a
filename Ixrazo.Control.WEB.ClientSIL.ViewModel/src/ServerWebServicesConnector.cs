namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
	using System;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Text;
#if SILVERLIGHT
 	using System.Windows.Controls;
 	using System.Windows;
 	using System.Windows.Media.Animation;
 	using System.Windows.Shapes;
	using System.Windows.Browser;
#else
	using System.Windows;
#endif
	using DanielVaughan.Logging;
	using Ixrazo.Utils.SysSIL;
	using Ixrazo.Utils.SysSIL.Portable;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
	using Ixrazo.Control.Interface.MILAVIK;

	public partial class ServerWebServicesConnector : IServerServices {
		#region DEFINIČNÍ PŘEDPIS
		public const int SERVER_CONNECTION_TEST_THREAD_TIMING_MS = 1000;  // predpis pro nastaveni pracovniho intervalu pro worker thread servero connection testu
		public const int SERVER_CONNECTION_TEST_INTERVAL_S = 60;  // interval v sekundach, kterym se na server posila testovaci udalost, ze jeho klient je online
		#endregion DEFINIČNÍ PŘEDPIS

		internal static string MakeWebServiceUri() {
			Uri webServerRootUri;
			string strWebServiceUri;

			// vždy musí být použit https !!!
			if(!Application.Current.IsRunningOutOfBrowser) {
				// v nekorektním adresářovém řetězci může adresář ClientBin chybět (.xap může ležet i v jiném adresáři než ClientBin)
				string[] arrSourcePath = Application.Current.Host.Source.AbsolutePath.Split('/');
				StringBuilder sbWebUIServicePath = new StringBuilder();
				// projdi jednotlive casti cesty
				foreach (string strPath in arrSourcePath.Take(arrSourcePath.Length - 1)) {
					// jen casti, ktere nejsou prazdne a stringy
					if(strPath.Length>0) {
						// ptokud je strana "ClientBin", tak konec procházení cesty. Adresáře až po něm do souboru .xap neexistují, tudíž už nereprezentují  cestu do WEB serveru, kde je .xap "vložen"
						if(String.Compare(strPath, "ClientBin", StringComparison.OrdinalIgnoreCase) == 0)
							break;
						// nová část cesty
						sbWebUIServicePath.Append(strPath+'/');
					}
				}
				webServerRootUri = new UriBuilder("https", Application.Current.Host.Source.Host) {
					Path = sbWebUIServicePath + "WebUIServices.svc",
				}.Uri;
				strWebServiceUri = webServerRootUri.ToString();
			}
			else
				strWebServiceUri = "https://www.vehicle-portal.example/WebUIServices.svc";  // Adresa pro přístup do služeb z out-of-browser spuštěné aplikace !!! POZOR !!! Nutno imperativně použít doménu, protože out-of-browser nelze pro SierverURI použít api z Application.Current... 

			return strWebServiceUri;
		}

		DanielVaughan.Logging.ILog log;
		System.ServiceModel.PollingDuplexHttpBinding transportOnlySecurityPDBinding;

		WorkerThread serverConnectionTestThread;

		/// <summary>
		/// Čítač doby do dalšího poslání test events na server
		/// </summary>
		Ixrazo.Utils.SysSIL.Portable.Stopwatch _serverConnectionTestintervalMeasure;

		WebUIServicesClient _webServices;

		/// <summary>
		/// Počítadlo doby do dalšího poslání test events na server.Instanciuje se dle potřeby.
		/// </summary>
		Ixrazo.Utils.SysSIL.Portable.Stopwatch serverConnectionTestintervalMeasure {
			get {
				lock (syncObj) {
					if (_serverConnectionTestintervalMeasure == null)
						_serverConnectionTestintervalMeasure = new Ixrazo.Utils.SysSIL.Portable.Stopwatch();
				}
				return _serverConnectionTestintervalMeasure;
			}
		}

		/// <summary>
		/// metoda ovládající ustavičně běžící worker thread serverConnectionTestThread
		/// </summary>
		private void ServerConnectionTestThreadProcessing() {
			if (!serverConnectionTestintervalMeasure.IsRunning || serverConnectionTestintervalMeasure.ElapsedMilliseconds / 1000 > SERVER_CONNECTION_TEST_INTERVAL_S)
				try {
					if(UserLoggedIn) {
						webServices.ServerConnectionTestAsync();
					}
					// Sposti opetovne cekani serverConnectionTestintervalMeasure
					serverConnectionTestintervalMeasure.Reset();
					serverConnectionTestintervalMeasure.Start();
				} catch (Exception ex) {
					log.Error("ServerConnectionTestAsync() EXCEPTION", ex);
					DisposeWebServicesInstance();
				}
		}

		string _userName;
		string _userPasword;
		WebUser _currentUser;

		Action<object> serverServicesCallback;
		EventHandler<LoginCompletedEventArgs> loginCompleted;
		EventHandler<LogoutCompletedEventArgs> logoutCompleted;
		EventHandler<GetSubordinateUsersCompletedEventArgs> getSubordinateUsersCompleted;
		EventHandler<GetSubordinateUserCompletedEventArgs> getSubordinateUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> connectionTestReceived;
		EventHandler<DeviceChangedReceivedEventArgs> deviceChangedReceived;
		EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> deviceExtendedConfigChangedReceived;
		EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> newWatchedDeviceRxEventReceived;
		EventHandler<WebUserChangedReceivedEventArgs> webUserChangedReceived;
		EventHandler<GuardedRouteChangedReceivedEventArgs> guardedRouteChangedReceived;
		EventHandler<AllGuardedRoutesForUserReceivedEventArgs> allGuardedRoutesForUserReceived;
		EventHandler<GetRidesBookDataCompletedEventArgs> getRidesBookDataCompleted;
		EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> getRidesBookAvailableMonthsCompleted;
		EventHandler<AddUserCompletedEventArgs> addUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> changeUserPasswordCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateDeviceCompleted;
		EventHandler<GetAllDriversCompletedEventArgs> getAllDriversCompleted;
		EventHandler<GetSubordinateDriversCompletedEventArgs> getSubordinateDriversCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addDriverCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateDriverCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteDriverCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> assignDriverCompleted;
		EventHandler<GetRidesBookRideDetailDataCompletedEventArgs> getRidesBookRideDetailDataCompleted;
		EventHandler<ExportRidesCompletedEventArgs> exportRidesCompleted;
		EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> exportDevicesPerUserAndSubordinatedUsersCompleted;
		EventHandler<ExportDaysCompletedEventArgs> exportDaysCompleted;
		EventHandler<ExportMonthsCompletedEventArgs> exportMonthsCompleted;
		EventHandler<ExportEngineCounterCompletedEventArgs> exportEngineCounterCompleted;
		EventHandler<ExportRidesThroughStateCompletedEventArgs> exportRidesThroughStateCompleted;
		EventHandler<SendDevicePositionRequestCompletedEventArgs> sendDevicePositionRequestCompleted;
		EventHandler<GetDeviceExtendedConfigCompletedEventArgs> getDeviceExtendedConfigCompleted;
		EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> getNewerThanDeviceExtendedConfigCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setDeviceExtendedConfigCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sendDeviceExtendedConfigCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resetDeviceExtendedConfigCompleted;
		EventHandler<ReadDeviceMileagesCompletedEventArgs> readDeviceMileagesCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> writeDeviceMileagesCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createDeviceMileageCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateDeviceMileageCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteDeviceMileageCompleted;
		EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> getAllReportedAppointmentsForCurrentUserCompleted;
		EventHandler<GetReportedAppointmentCompletedEventArgs> getReportedAppointmentCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createReportedAppointmentCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateReportedAppointmentCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteReportedAppointmentCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> confirmReportedAppointmentCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateRidesBookRideCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> splitRidesBookRideCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> mergeRidesBookRidesCompleted;
		EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> prepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createRidesBookRideCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteRidesBookRideCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setRidesBookRideDriverCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setRidesBookRidePurposeCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setRidesBookRideTypeCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setRidesBookRideNoteCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> recalculateRidesBookCompleted;
		EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> readRidesBookDeviceAccountingReceiptsCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createRidesBookDeviceAccountingReceiptCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateRidesBookDeviceAccountingReceiptCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteRidesBookDeviceAccountingReceiptCompleted;
		EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> readRidesBookDeviceMonthlyFuelTankRestsCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createRidesBookDeviceMonthlyFuelTankRestCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateRidesBookDeviceMonthlyFuelTankRestCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteRidesBookDeviceMonthlyFuelTankRestCompleted;
		EventHandler<SetRidesReasonCompletedEventArgs> setRidesReasonCompleted;
		EventHandler<GetCANTelemetricDataReportCompletedEventArgs> getCANTelemetricDataReportCompleted;
		EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> getLevelWatchedDeviceStateArchivePagedCompleted;
		EventHandler<PreprocessPaymentCardDataCompletedEventArgs> preprocessPaymentCardDataCompleted;
		EventHandler<ImportPaymentCardDataCompletedEventArgs> importPaymentCardDataCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createPaymentCardCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatePaymentCardCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deletePaymentCardCompleted;
		EventHandler<ReadAllPaymentCardsCompletedEventArgs> readAllPaymentCardsCompleted;
		EventHandler<GetDeviceStatesArchiveCompletedEventArgs> getDeviceStatesArchiveCompleted;
		EventHandler<GetRidesWithLazyDataCompletedEventArgs> getRidesWithLazyDataCompleted;
		EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs> getDeviceStatesOfInProgressRideCompleted;
		EventHandler<GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs> getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted;
		EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs> getDeviceStatesArchiveByBaseStationForDateCompleted;
		EventHandler<BulkExportRidesCompletedEventArgs> bulkExportRidesCompleted;
		EventHandler<BulkExportDaysCompletedEventArgs> bulkExportDaysCompleted;
		EventHandler<BulkExportMonthsCompletedEventArgs> bulkExportMonthsCompleted;
		EventHandler<BulkExportEngineCounterCompletedEventArgs> bulkExportEngineCounterCompleted;
		EventHandler<BulkExportRidesThroughStateCompletedEventArgs> bulkExportRidesThroughStateCompleted;
		EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> bulkExportRidesAllVehiclesToOneFileCompleted;
		EventHandler<BulkExportRidesPerUserCompletedEventArgs> bulkExportRidesPerUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createAutomaticExportItemCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateAutomaticExportItemCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteAutomaticExportItemCompleted;
		EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs> readAllAutomaticExportItemsCompleted;
		EventHandler<GetAutomaticExportItemCompletedEventArgs> getAutomaticExportItemCompleted;
		EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs> getAutomaticallyExportedFilesInfoCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteAutomaticallyExportedFileCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> sendAutomaticallyExportedFileCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> runAutomaticExportItemCompleted;
		EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs> readOwnedAndSharedRoutesCompleted;
		EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> createRoutesAndGetAllRoutesForUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> createRouteCompleted;
		EventHandler<ReadRouteCompletedEventArgs> readRouteCompleted;
		EventHandler<UpdateRouteCompletedEventArgs> updateRouteCompleted;
		EventHandler<DeleteRouteCompletedEventArgs> deleteRouteCompleted;
		EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> shareRouteCompleted;
		EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> readCustomPlaceNameDefinitionsCompleted;
		EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> createCustomPlaceNameDefinitionCompleted;
		EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> updateCustomPlaceNameDefinitionCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteCustomPlaceNameDefinitionCompleted;
		EventHandler<System.ComponentModel.AsyncCompletedEventArgs> replaceCustomPlaceNameDefinitionsCompleted;
		EventHandler<CustomPlaceNameDefinitionsReplacedReceivedEventArgs> customPlaceNameDefinitionsReplacedReceived;
		EventHandler<CustomPlaceNameDefinitionChangedReceivedEventArgs> customPlaceNameDefinitionChangedReceived;
		EventHandler<CustomPlaceNameDefinitionDeletedReceivedEventArgs> customPlaceNameDefinitionDeletedReceived;
		EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> readAllSentSMSRecordsCompleted;

		/// <summary>
		/// Obsluha dokončení testu spojení se serverem (ServerConnectionTestCompleted) z webServices
		/// </summary>
		private void _serverConnectionTestCompleted(object sender, ServerConnectionTestCompletedEventArgs e) {
			try {
				if (e.Error != null) {
					// rozlisuj mezi FaultException, ktere jsou paradoxne korektni kvuli overeni platnosti credentials a jinymi vyjimkami, ktere davaji dostatek podnetu ke znovupriponeni se
					if(!(e.Error is System.ServiceModel.FaultException)) {
						// TAK SAMO KOD VE _logoutCompleted po autorizacni chybe.
						serverConnectionTestintervalMeasure.Stop();
						DisposeWebServicesInstance();

					}
					log.Error(String.Format("_serverConnectionTestCompleted ERROR: {0}", e.Error.Message), e.Error);
				}
			} catch (Exception ex) {
				log.Error("_serverConnectionTestCompleted EXCEPTION", ex);
				throw ex;
			}
		}

		/// <summary>
		/// Obsluha dokončení načítání podřízených uživatelů (GetSubordinateUsersCompleted) z webServices
		/// </summary>
		private void _getSubordinateUsersCompleted(object sender, GetSubordinateUsersCompletedEventArgs e) {
			// FaultException ZDE NE !!! 
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_getSubordinateUsersCompleted ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<GetSubordinateUsersCompletedEventArgs> h = this.getSubordinateUsersCompleted;
				if (h != null) {
					h(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_getSubordinateUsersCompleted EXCEPTION", ex);
				throw ex;
			}
		}

		/// <summary>
		/// Obsluha dokončení načítání podřízeného uživatele (GetSubordinateUserCompleted) z webServices
		/// </summary>
		private void _getSubordinateUserCompleted(object sender, GetSubordinateUserCompletedEventArgs e) {
			// FaultException ZDE NE !!! 
			try {
				if(e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_getSubordinateUserCompleted ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<GetSubordinateUserCompletedEventArgs> h = this.getSubordinateUserCompleted;
				if(h != null) {
					h(sender, e);
				}
			} catch(Exception ex) {
				log.Error("_getSubordinateUserCompleted EXCEPTION", ex);
				throw ex;
			}
		}

		/// <summary>
		/// Obsluha dokončení přihlášení (LoginCompleted) z webServices
		/// </summary>
		private void _loginCompleted(object sender, LoginCompletedEventArgs e) {
			try {
				if (e.Error == null) {
					if (e.Result && !e.Cancelled) {
						// OK, přihlášení bylo uděleno
						log.Debug("_loginCompleted() SUCCESS");
						CurrentUser = e.extUser;
					}
					else {
						CurrentUser = null;
						UserName = String.Empty; UserPassword = String.Empty;
						if(e.Result)
							log.Debug("_loginCompleted() canceled");
						else
							log.Debug("_loginCompleted() result FALSE");
					}
				}
				else {
					CurrentUser = null;
					UserName = String.Empty; UserPassword = String.Empty;

					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}

					log.Error(String.Format("_loginCompleted() ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<LoginCompletedEventArgs> h = this.loginCompleted;
				if(h != null) {
					h(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_loginCompleted EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// Obsluha dokončení odhlášení (LogoutCompleted) z webServices
		/// </summary>
		private void _logoutCompleted(object sender, LogoutCompletedEventArgs e) {
			// actions at the end of logging out
			try {
				UserName = String.Empty; UserPassword = String.Empty;
				CurrentUser = null;
			} catch (Exception ex) {
				log.Error("_logoutCompleted() EXCEPTION", ex);
				throw ex;
			}

			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if (!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_logoutCompleted ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<LogoutCompletedEventArgs> h = this.logoutCompleted;
				if (h != null) {
					h(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_logoutCompleted() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// metoda pro zpracovani události vyvolané v důsledku vygenerovaní ServerConnectionTestCompleted event 
		/// signalizujícího, že pokus o spojení se serverem byl již dokončen, ale s chybou nebo bez chyby
		/// </summary>
		private void _connectionTestReceived(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_connectionTestReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.connectionTestReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_connectionTestReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// metoda pro zpracovani události vyvolané v důsledku vygenerovaní DeviceChangedReceived event
		/// signalizujícího, že zařízení zadané v argumentu bylo ve výhradním vlastnictví request uživatele změněno
		/// </summary>
		private void _deviceChangedReceived(object sender, DeviceChangedReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_deviceChangedReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<DeviceChangedReceivedEventArgs> handler = this.deviceChangedReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_deviceChangedReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// metoda pro zpracovani události vyvolané v důsledku vygenerovaní DeviceExtendedConfigChangedReceived event
		/// signalizujícího, že zařízení zadané v argumentu bylo ve výhradním vlastnictví request uživatele změněno
		/// </summary>
		private void _deviceExtendedConfigChangedReceived(object sender, DeviceExtendedConfigChangedReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_deviceExtendedConfigChangedReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> handler = this.deviceExtendedConfigChangedReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_deviceExtendedConfigChangedReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// Obsluha události NewWatchedDeviceRxEventReceived z webServices
		/// </summary>
		private void _newWatchedDeviceRxEventReceived(object sender, NewWatchedDeviceRxEventReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_newWatchedDeviceRxEventReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> handler = this.newWatchedDeviceRxEventReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_newWatchedDeviceRxEventReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// Obsluha události WebUserChangedReceived z webServices
		/// </summary>
		private void _webUserChangedReceived(object sender, WebUserChangedReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_webUserChangedReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				// pokud nejde o usera 'samého sebe', tak se včerstvě čtený CurrentUser nenechá přepsat
				if(e.extUser != null && e.extUser.ID == (CurrentUser != null ? CurrentUser.ID : Guid.Empty))
					CurrentUser = e.extUser;

				EventHandler<WebUserChangedReceivedEventArgs> handler = this.webUserChangedReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_webUserChangedReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// Obsluha události GuardedRouteChangedReceived z webServices
		/// </summary>
		private void _guardedRouteChangedReceived(object sender, GuardedRouteChangedReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_guardedRouteChangedReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<GuardedRouteChangedReceivedEventArgs> handler = this.guardedRouteChangedReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_guardedRouteChangedReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 	
		}

		/// <summary>
		/// Obsluha události AllGuardedRoutesForUserReceived z webServices
		/// </summary>
		private void _allGuardedRoutesForUserReceived(object sender, AllGuardedRoutesForUserReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_allGuardedRoutesForUserReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<AllGuardedRoutesForUserReceivedEventArgs> handler = this.allGuardedRoutesForUserReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_allGuardedRoutesForUserReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 		
		}

		/// <summary>
		/// Událost vyvolaná po příjmu signálu o vyvolání event 'CustomPlaceNameDefinitionsReplacedReceived' ve WEB Services
		/// </summary>
		private void _customPlaceNameDefinitionsReplacedReceived(object sender, CustomPlaceNameDefinitionsReplacedReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_customPlaceNameDefinitionsReplacedReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<CustomPlaceNameDefinitionsReplacedReceivedEventArgs> handler = this.customPlaceNameDefinitionsReplacedReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_customPlaceNameDefinitionsReplacedReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 		
		}

		/// <summary>
		/// Událost vyvolaná po příjmu signálu o vyvolání event 'CustomPlaceNameDefinitionChangedReceived' ve WEB Services
		/// </summary>
		private void _customPlaceNameDefinitionChangedReceived(object sender, CustomPlaceNameDefinitionChangedReceivedEventArgs e) {
			try {
				if (e.Error != null) {
					// neřeší se FaultException
					// error handlova je jen v mezi ClientSIL <--> ViewModel. Dále se nejede.
					if(!(e.Error is System.ServiceModel.FaultException)) {
						DisposeWebServicesInstance();
					}
					log.Error(String.Format("_customPlaceNameDefinitionChangedReceived ERROR: {0}", e.Error.Message), e.Error);
				}

				EventHandler<CustomPlaceNameDefinitionChangedReceivedEventArgs> handler = this.customPlaceNameDefinitionChangedReceived;
				if (handler != null) {
					handler(sender, e);
				}
			} catch (Exception ex) {
				log.Error("_customPlaceNameDefinitionChangedReceived() distribute event EXCEPTION", ex);
				throw ex;
			} 		
		}

	}

}
