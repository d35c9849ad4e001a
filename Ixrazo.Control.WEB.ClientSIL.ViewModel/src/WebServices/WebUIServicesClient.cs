/*
 * Duplex WCF client proxy for the WebUIServices contract. The class derives from
 * DuplexClientBase<WebUIServices> and also implements that contract itself, so one object both
 * sends requests and receives calls the service pushes over the duplex callback channel. Each
 * service operation, and channel Open and Close, gets three private delegate fields (a
 * BeginOperationDelegate that starts the call, an EndOperationDelegate that finishes it and
 * returns the outputs as an object array, and a SendOrPostCallback for the completion step) plus a
 * public Completed event. That shape matches ClientBase.InvokeAsync, which takes these three
 * delegates and posts the completion through the SynchronizationContext current when the call
 * starts, so completion work runs on that context, such as a UI thread. The ...Received events
 * differ from the Completed events: they surface one-way calls from the service, not replies to
 * requests.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices
{
	/// <summary>
	/// Explicit client for service <see cref="T:Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices" />.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public partial class WebUIServicesClient : global::System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {

		/// <summary>
		/// Begin step for GetDeviceStatesArchiveAndOnLineByBaseStationLeaving. A
		/// BeginOperationDelegate receives the call's input values as an object array, an
		/// AsyncCallback and a state object, and returns the IAsyncResult that the end delegate
		/// below later consumes. The field has no initialiser, so it is null until something
		/// assigns it. This operation's completion event uses its own CompletedEventArgs type
		/// rather than plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate;

		/// <summary>
		/// End step: an EndOperationDelegate takes the IAsyncResult produced by the matching begin
		/// delegate and returns the operation's outputs as an object array. The two are used as a
		/// pair for a single call, so a result handle from one operation's begin step is not meant
		/// for another operation's end step.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate;

		/// <summary>
		/// Completion step: a SendOrPostCallback takes a single object state, the shape that
		/// SynchronizationContext.Post expects. When ClientBase posts it through the context
		/// captured at the start of the call, it runs on that context, for example a UI thread,
		/// rather than on the thread that finished the network I/O.
		/// </summary>
		private global::System.Threading.SendOrPostCallback onGetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetDeviceStatesArchiveByBaseStationForDate. Like the operation above,
		/// its completion event carries a dedicated CompletedEventArgs type, so a handler for it
		/// has a different signature from handlers of the plain AsyncCompletedEventArgs events.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetDeviceStatesArchiveByBaseStationForDateDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetDeviceStatesArchiveByBaseStationForDateDelegate;

		private global::System.Threading.SendOrPostCallback onGetDeviceStatesArchiveByBaseStationForDateCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddAutomaticExportItem. Its completion event is typed with plain
		/// AsyncCompletedEventArgs, so a handler sees only Error, Cancelled and UserState and gets
		/// no returned value from the service.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddAutomaticExportItemDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddAutomaticExportItemDelegate;

		private global::System.Threading.SendOrPostCallback onAddAutomaticExportItemCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateAutomaticExportItem. Its completion event also uses bare
		/// AsyncCompletedEventArgs, so success can only be judged by Error being null and Cancelled
		/// being false.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateAutomaticExportItemDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateAutomaticExportItemDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateAutomaticExportItemCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteAutomaticExportItem. Its completion event uses plain
		/// AsyncCompletedEventArgs, the same as the add and update items above, so none of the
		/// three write operations hands a value back to its handler.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteAutomaticExportItemDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteAutomaticExportItemDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteAutomaticExportItemCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadAllAutomaticExportItems. Unlike the three write operations above,
		/// its completion event has its own CompletedEventArgs type, so this is the one in the
		/// group whose handler receives data rather than only a status.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadAllAutomaticExportItemsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadAllAutomaticExportItemsDelegate;

		private global::System.Threading.SendOrPostCallback onReadAllAutomaticExportItemsCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetAutomaticExportItem. Its completion event uses a dedicated
		/// GetAutomaticExportItemCompletedEventArgs type, so the handler signature cannot be shared
		/// with the AsyncCompletedEventArgs handlers of the add, update and delete items.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetAutomaticExportItemDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetAutomaticExportItemDelegate;

		private global::System.Threading.SendOrPostCallback onGetAutomaticExportItemCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetAutomaticallyExportedFilesInfo. Its completion event uses its own
		/// CompletedEventArgs type; code that reads it should check Error first, since
		/// AsyncCompletedEventArgs-based result properties rethrow a stored error when read.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetAutomaticallyExportedFilesInfoDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetAutomaticallyExportedFilesInfoDelegate;

		private global::System.Threading.SendOrPostCallback onGetAutomaticallyExportedFilesInfoCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateNewAutoExportedDataForDownloadReminderTimeGMT. Its completion
		/// event is plain AsyncCompletedEventArgs, so the handler learns only whether the call
		/// failed or was cancelled.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateNewAutoExportedDataForDownloadReminderTimeGMTCompletedDelegate;

		/// <summary>
		/// Begin delegate for ChangeCustomEmailSenderAddress. Its completion event carries bare
		/// AsyncCompletedEventArgs with no result field, so a caller that needs the stored address
		/// afterwards gets nothing back from this call's event.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginChangeCustomEmailSenderAddressDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndChangeCustomEmailSenderAddressDelegate;

		private global::System.Threading.SendOrPostCallback onChangeCustomEmailSenderAddressCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDeviceSMSNotificationLimit. Its completion event uses plain
		/// AsyncCompletedEventArgs, so any error the service reports arrives only through the Error
		/// property.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDeviceSMSNotificationLimitDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDeviceSMSNotificationLimitDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDeviceSMSNotificationLimitCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadOwnedAndSharedRoutes. Its completion event uses a dedicated
		/// CompletedEventArgs type, which is where a handler looks for what the read returned.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadOwnedAndSharedRoutesDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadOwnedAndSharedRoutesDelegate;

		private global::System.Threading.SendOrPostCallback onReadOwnedAndSharedRoutesCompletedDelegate;

		/// <summary>
		/// Begin delegate for CreateRoutesAndGetAllRoutesForUser. Although it is a create
		/// operation, its completion event has its own CompletedEventArgs type, unlike most create,
		/// add and update operations in this client, so its handler can receive data.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginCreateRoutesAndGetAllRoutesForUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndCreateRoutesAndGetAllRoutesForUserDelegate;

		private global::System.Threading.SendOrPostCallback onCreateRoutesAndGetAllRoutesForUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser. Like
		/// the create operation above, its completion event uses a dedicated CompletedEventArgs
		/// type rather than plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate;

		private global::System.Threading.SendOrPostCallback onCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for ChangeDeviceRoutesConfiguration. In contrast with the route reads and
		/// creates around it, its completion event is bare AsyncCompletedEventArgs, so its handler
		/// receives no returned value.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginChangeDeviceRoutesConfigurationDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndChangeDeviceRoutesConfigurationDelegate;

		private global::System.Threading.SendOrPostCallback onChangeDeviceRoutesConfigurationCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadRoute. Its completion event has its own
		/// ReadRouteCompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadRouteDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadRouteDelegate;

		private global::System.Threading.SendOrPostCallback onReadRouteCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateRoute. Unlike most update operations here, its completion event
		/// uses a dedicated UpdateRouteCompletedEventArgs type, so it cannot share a handler with
		/// the AsyncCompletedEventArgs update events.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateRouteDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateRouteDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateRouteCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteRoute. Its completion event uses its own
		/// DeleteRouteCompletedEventArgs type, whereas DeleteCustomPlaceNameDefinition below
		/// completes with plain AsyncCompletedEventArgs; delete handlers in this client therefore
		/// do not all share one signature.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteRouteDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteRouteDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteRouteCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadCustomPlaceNameDefinitions. Its completion event uses a dedicated
		/// CompletedEventArgs type. The separate CustomPlaceNameDefinitionsReplacedReceived event
		/// is a one-way push from the service, not the reply to this call.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadCustomPlaceNameDefinitionsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadCustomPlaceNameDefinitionsDelegate;

		private global::System.Threading.SendOrPostCallback onReadCustomPlaceNameDefinitionsCompletedDelegate;

		/// <summary>
		/// Begin delegate for CreateCustomPlaceNameDefinition. Its completion event has its own
		/// CompletedEventArgs type, so the create reply can carry data to the handler.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginCreateCustomPlaceNameDefinitionDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndCreateCustomPlaceNameDefinitionDelegate;

		private global::System.Threading.SendOrPostCallback onCreateCustomPlaceNameDefinitionCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateCustomPlaceNameDefinition. Its completion event uses a
		/// dedicated CompletedEventArgs type, like the create above, whereas the delete that
		/// follows does not.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateCustomPlaceNameDefinitionDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateCustomPlaceNameDefinitionDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateCustomPlaceNameDefinitionCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteCustomPlaceNameDefinition. Its completion event is plain
		/// AsyncCompletedEventArgs, unlike the create and update of the same definitions, so a
		/// handler only gets Error, Cancelled and UserState.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteCustomPlaceNameDefinitionDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteCustomPlaceNameDefinitionDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteCustomPlaceNameDefinitionCompletedDelegate;

		/// <summary>
		/// Begin delegate for SetCustomPlaceNamingUserIDForDevices. Its completion event uses bare
		/// AsyncCompletedEventArgs, so no value comes back through the event.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginSetCustomPlaceNamingUserIDForDevicesDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndSetCustomPlaceNamingUserIDForDevicesDelegate;

		private global::System.Threading.SendOrPostCallback onSetCustomPlaceNamingUserIDForDevicesCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadAllSentSMSRecords. Its completion event has its own
		/// CompletedEventArgs type for the read outcome.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadAllSentSMSRecordsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadAllSentSMSRecordsDelegate;

		private global::System.Threading.SendOrPostCallback onReadAllSentSMSRecordsCompletedDelegate;

		/// <summary>
		/// Begin delegate for ServerConnectionTest. Its completion event uses a dedicated
		/// CompletedEventArgs type, so even this test call hands a typed result to its handler
		/// rather than only a status.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginServerConnectionTestDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndServerConnectionTestDelegate;

		private global::System.Threading.SendOrPostCallback onServerConnectionTestCompletedDelegate;

		/// <summary>
		/// Begin delegate for Login. Its completion event uses its own LoginCompletedEventArgs
		/// type. As with every operation here, the event is raised through the posted completion
		/// callback, so handlers run on the context that started the call.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginLoginDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndLoginDelegate;

		private global::System.Threading.SendOrPostCallback onLoginCompletedDelegate;

		/// <summary>
		/// Begin delegate for StartCallback. Its completion event is plain AsyncCompletedEventArgs,
		/// so the handler only learns whether the call succeeded, failed or was cancelled.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginStartCallbackDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndStartCallbackDelegate;

		private global::System.Threading.SendOrPostCallback onStartCallbackCompletedDelegate;

		/// <summary>
		/// Begin delegate for Logout. Unlike StartCallback above, its completion event uses a
		/// dedicated LogoutCompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginLogoutDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndLogoutDelegate;

		private global::System.Threading.SendOrPostCallback onLogoutCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetRidesBookData. Its completion event has its own CompletedEventArgs
		/// type holding the read outcome.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetRidesBookDataDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetRidesBookDataDelegate;

		private global::System.Threading.SendOrPostCallback onGetRidesBookDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetRidesWithLazyData. Its completion event uses a dedicated
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetRidesWithLazyDataDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetRidesWithLazyDataDelegate;

		private global::System.Threading.SendOrPostCallback onGetRidesWithLazyDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetRidesBookAvailableMonths. Its completion event uses its own
		/// CompletedEventArgs type, separate from the one for GetRidesBookData.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetRidesBookAvailableMonthsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetRidesBookAvailableMonthsDelegate;

		private global::System.Threading.SendOrPostCallback onGetRidesBookAvailableMonthsCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetRidesBookRideDetailData. Its completion event has a dedicated
		/// CompletedEventArgs type. PrepareRidesBookRideDetailDataOnExternalWEBasKML further down
		/// is a separate operation with its own delegate set.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetRidesBookRideDetailDataDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetRidesBookRideDetailDataDelegate;

		private global::System.Threading.SendOrPostCallback onGetRidesBookRideDetailDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetDeviceStatesArchive. Its completion event uses its own
		/// CompletedEventArgs type, distinct from the two base-station archive variants at the top
		/// and from GetLevelWatchedDeviceStateArchivePaged.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetDeviceStatesArchiveDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetDeviceStatesArchiveDelegate;

		private global::System.Threading.SendOrPostCallback onGetDeviceStatesArchiveCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetSubordinateUsers. Its completion event has a dedicated
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetSubordinateUsersDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetSubordinateUsersDelegate;

		private global::System.Threading.SendOrPostCallback onGetSubordinateUsersCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetSubordinateUser, the single-user counterpart of the call above. It
		/// has its own delegate set and completion event type, so the two calls complete
		/// independently.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetSubordinateUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetSubordinateUserDelegate;

		private global::System.Threading.SendOrPostCallback onGetSubordinateUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddUser. Its completion event uses a dedicated
		/// AddUserCompletedEventArgs type, whereas UpdateUser and DeleteUser below complete with
		/// plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddUserDelegate;

		private global::System.Threading.SendOrPostCallback onAddUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateUser. Its completion event is bare AsyncCompletedEventArgs, so,
		/// unlike AddUser, no returned value reaches its handler.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateUserDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteUser. Its completion event uses plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteUserDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetAllDrivers. Its completion event has its own CompletedEventArgs
		/// type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetAllDriversDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetAllDriversDelegate;

		private global::System.Threading.SendOrPostCallback onGetAllDriversCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetSubordinateDrivers. Its completion event uses a dedicated
		/// CompletedEventArgs type, separate from the one for GetAllDrivers.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetSubordinateDriversDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetSubordinateDriversDelegate;

		private global::System.Threading.SendOrPostCallback onGetSubordinateDriversCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddDriver. In contrast with AddUser, its completion event is plain
		/// AsyncCompletedEventArgs, so the two add handlers need different signatures.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddDriverDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddDriverDelegate;

		private global::System.Threading.SendOrPostCallback onAddDriverCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddDriverFictiousDriverCardID, a separate add operation with its own
		/// delegates. Its completion event also uses bare AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddDriverFictiousDriverCardIDDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddDriverFictiousDriverCardIDDelegate;

		private global::System.Threading.SendOrPostCallback onAddDriverFictiousDriverCardIDCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDriver. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDriverDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDriverDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDriverCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteDriver. Its completion event uses plain
		/// AsyncCompletedEventArgs, as do all four driver write operations.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteDriverDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteDriverDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteDriverCompletedDelegate;

		/// <summary>
		/// Begin delegate for ChangeUserPassword. Its completion event is bare
		/// AsyncCompletedEventArgs, so a rejected change can surface only through Error.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginChangeUserPasswordDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndChangeUserPasswordDelegate;

		private global::System.Threading.SendOrPostCallback onChangeUserPasswordCompletedDelegate;

		/// <summary>
		/// Begin delegate for SetUserPassword, kept apart from ChangeUserPassword with its own
		/// delegate set. Its completion event also uses plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginSetUserPasswordDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndSetUserPasswordDelegate;

		private global::System.Threading.SendOrPostCallback onSetUserPasswordCompletedDelegate;

		/// <summary>
		/// Begin delegate for ExportRides. Its completion event has its own CompletedEventArgs
		/// type. Each export operation below, single or bulk, has a separate delegate set and event
		/// type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginExportRidesDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndExportRidesDelegate;

		private global::System.Threading.SendOrPostCallback onExportRidesCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportRides. Its completion event uses a dedicated
		/// BulkExportRidesCompletedEventArgs type, different from the one for ExportRides, so
		/// handlers for the single and bulk forms are not interchangeable.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportRidesDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportRidesDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportRidesCompletedDelegate;

		/// <summary>
		/// Begin delegate for ExportDays. Its completion event has its own CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginExportDaysDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndExportDaysDelegate;

		private global::System.Threading.SendOrPostCallback onExportDaysCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportDays. Its completion event uses a dedicated type separate
		/// from the one for ExportDays.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportDaysDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportDaysDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportDaysCompletedDelegate;

		/// <summary>
		/// Begin delegate for ExportMonths. Its completion event has its own CompletedEventArgs
		/// type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginExportMonthsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndExportMonthsDelegate;

		private global::System.Threading.SendOrPostCallback onExportMonthsCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportMonths. Its completion event uses a dedicated type separate
		/// from the one for ExportMonths.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportMonthsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportMonthsDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportMonthsCompletedDelegate;

		/// <summary>
		/// Begin delegate for ExportEngineCounter. Its completion event has its own
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginExportEngineCounterDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndExportEngineCounterDelegate;

		private global::System.Threading.SendOrPostCallback onExportEngineCounterCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportEngineCounter. Its completion event uses a dedicated type
		/// separate from the one for ExportEngineCounter.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportEngineCounterDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportEngineCounterDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportEngineCounterCompletedDelegate;

		/// <summary>
		/// Begin delegate for ExportRidesThroughState. Its completion event has its own
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginExportRidesThroughStateDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndExportRidesThroughStateDelegate;

		private global::System.Threading.SendOrPostCallback onExportRidesThroughStateCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportRidesThroughState. Its completion event uses a dedicated
		/// type separate from the one for ExportRidesThroughState.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportRidesThroughStateDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportRidesThroughStateDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportRidesThroughStateCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportRidesAllVehiclesToOneFile. It has its own delegate set and
		/// CompletedEventArgs type, distinct from the other bulk ride exports.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportRidesAllVehiclesToOneFileDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportRidesAllVehiclesToOneFileDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportRidesAllVehiclesToOneFileCompletedDelegate;

		/// <summary>
		/// Begin delegate for BulkExportRidesPerUser. Its completion event uses a dedicated
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBulkExportRidesPerUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBulkExportRidesPerUserDelegate;

		private global::System.Threading.SendOrPostCallback onBulkExportRidesPerUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for ExportDevicesPerUserAndSubordinatedUsers. Its completion event has
		/// its own CompletedEventArgs type, so, like every export operation here, its handler
		/// receives typed data.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginExportDevicesPerUserAndSubordinatedUsersDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndExportDevicesPerUserAndSubordinatedUsersDelegate;

		private global::System.Threading.SendOrPostCallback onExportDevicesPerUserAndSubordinatedUsersCompletedDelegate;

		/// <summary>
		/// Begin delegate for SendDevicePositionRequest. Its completion event uses a dedicated
		/// CompletedEventArgs type, so the request's reply reaches the handler as typed data rather
		/// than as a bare status.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginSendDevicePositionRequestDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndSendDevicePositionRequestDelegate;

		private global::System.Threading.SendOrPostCallback onSendDevicePositionRequestCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetDeviceExtendedConfig. Its completion event has its own
		/// CompletedEventArgs type. DeviceExtendedConfigChangedReceived is a separate one-way push
		/// from the service, not this call's reply.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetDeviceExtendedConfigDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetDeviceExtendedConfigDelegate;

		private global::System.Threading.SendOrPostCallback onGetDeviceExtendedConfigCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetNewerThanDeviceExtendedConfig. Its completion event uses a
		/// dedicated CompletedEventArgs type separate from the one for GetDeviceExtendedConfig.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetNewerThanDeviceExtendedConfigDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetNewerThanDeviceExtendedConfigDelegate;

		private global::System.Threading.SendOrPostCallback onGetNewerThanDeviceExtendedConfigCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDeviceExtendedConfig. Unlike the two reads above, its
		/// completion event is plain AsyncCompletedEventArgs, so no configuration value returns
		/// through it.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDeviceExtendedConfigDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDeviceExtendedConfigDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDeviceExtendedConfigCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDeviceFuelVolumePerOneTick. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDeviceFuelVolumePerOneTickDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDeviceFuelVolumePerOneTickDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDeviceFuelVolumePerOneTickCompletedDelegate;

		/// <summary>
		/// Begin delegate for ApplyManualMileageReading. Its completion event is bare
		/// AsyncCompletedEventArgs, so the handler gets no mileage value back.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginApplyManualMileageReadingDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndApplyManualMileageReadingDelegate;

		private global::System.Threading.SendOrPostCallback onApplyManualMileageReadingCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadDeviceMileages. Its completion event has its own
		/// CompletedEventArgs type, which makes it the only mileage operation here whose handler
		/// receives data.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadDeviceMileagesDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadDeviceMileagesDelegate;

		private global::System.Threading.SendOrPostCallback onReadDeviceMileagesCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteDeviceAllMileages. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteDeviceAllMileagesDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteDeviceAllMileagesDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteDeviceAllMileagesCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateWEBUserGUISettings. Its completion event is bare
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateWEBUserGUISettingsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateWEBUserGUISettingsDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateWEBUserGUISettingsCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDevicePermissions. Its completion event uses plain
		/// AsyncCompletedEventArgs, so a failure shows only in Error.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDevicePermissionsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDevicePermissionsDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDevicePermissionsCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDeviceBasicConfig. Its completion event uses plain
		/// AsyncCompletedEventArgs, as does UpdateDeviceExtendedConfig.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDeviceBasicConfigDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDeviceBasicConfigDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDeviceBasicConfigCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetAllReportedAppointmentsForCurrentUser. Its completion event has
		/// its own CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetAllReportedAppointmentsForCurrentUserDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetAllReportedAppointmentsForCurrentUserDelegate;

		private global::System.Threading.SendOrPostCallback onGetAllReportedAppointmentsForCurrentUserCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetReportedAppointment. Its completion event uses a dedicated
		/// CompletedEventArgs type, whereas the create, update and delete of appointments below all
		/// complete with plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetReportedAppointmentDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetReportedAppointmentDelegate;

		private global::System.Threading.SendOrPostCallback onGetReportedAppointmentCompletedDelegate;

		/// <summary>
		/// Begin delegate for CreateNewReportedAppointment. Its completion event is bare
		/// AsyncCompletedEventArgs, so the created appointment is not handed back through the
		/// event.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginCreateNewReportedAppointmentDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndCreateNewReportedAppointmentDelegate;

		private global::System.Threading.SendOrPostCallback onCreateNewReportedAppointmentCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateReportedAppointment. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateReportedAppointmentDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateReportedAppointmentDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateReportedAppointmentCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteReportedAppointment. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteReportedAppointmentDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteReportedAppointmentDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteReportedAppointmentCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateReportedAppointmentUserNoticeDateGMT. Its completion event is
		/// bare AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateReportedAppointmentUserNoticeDateGMTDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateReportedAppointmentUserNoticeDateGMTDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateReportedAppointmentUserNoticeDateGMTCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateNewFunctionUserNoticeTimeGMT. Its completion event uses plain
		/// AsyncCompletedEventArgs, like the other notice-time updates here.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateNewFunctionUserNoticeTimeGMTDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateNewFunctionUserNoticeTimeGMTDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateNewFunctionUserNoticeTimeGMTCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdatUserHelpViewedLastTimeGMT. The operation name is spelled this
		/// way in the fields and in the event, so a search for the correctly spelled word will not
		/// find it. It completes with plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdatUserHelpViewedLastTimeGMTDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdatUserHelpViewedLastTimeGMTDelegate;

		private global::System.Threading.SendOrPostCallback onUpdatUserHelpViewedLastTimeGMTCompletedDelegate;

		/// <summary>
		/// Begin delegate for SetNewWebNotificationNoticeConfirmationTimeGMT. Its completion event
		/// is bare AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginSetNewWebNotificationNoticeConfirmationTimeGMTDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndSetNewWebNotificationNoticeConfirmationTimeGMTDelegate;

		private global::System.Threading.SendOrPostCallback onSetNewWebNotificationNoticeConfirmationTimeGMTCompletedDelegate;

		/// <summary>
		/// Begin delegate for ChangeNewsletterSettings. Its completion event uses plain
		/// AsyncCompletedEventArgs, the same as the postpone and cancel reminder operations below.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginChangeNewsletterSettingsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndChangeNewsletterSettingsDelegate;

		private global::System.Threading.SendOrPostCallback onChangeNewsletterSettingsCompletedDelegate;

		/// <summary>
		/// Begin delegate for PrepareRidesBookRideDetailDataOnExternalWEBasKML. Its completion
		/// event has its own CompletedEventArgs type, so the handler receives typed data.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate;

		private global::System.Threading.SendOrPostCallback onPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDeviceEngineCounterCalibration_4ECInputs. Its completion event
		/// uses plain AsyncCompletedEventArgs. The _5ECInputs variant below is a separate operation
		/// with its own delegates, so the two never share a completion callback.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDeviceEngineCounterCalibration_4ECInputsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDeviceEngineCounterCalibration_4ECInputsDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDeviceEngineCounterCalibration_4ECInputsCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateDeviceEngineCounterCalibration_5ECInputs. Its completion event
		/// uses plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateDeviceEngineCounterCalibration_5ECInputsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateDeviceEngineCounterCalibration_5ECInputsDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateDeviceEngineCounterCalibration_5ECInputsCompletedDelegate;

		/// <summary>
		/// Begin delegate for PostponeUserNewsletterSettingsReminder. Its completion event is bare
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginPostponeUserNewsletterSettingsReminderDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndPostponeUserNewsletterSettingsReminderDelegate;

		private global::System.Threading.SendOrPostCallback onPostponeUserNewsletterSettingsReminderCompletedDelegate;

		/// <summary>
		/// Begin delegate for CancelUserNewsletterSettingsReminder. It has its own delegate set
		/// apart from the postpone operation, and it completes with plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginCancelUserNewsletterSettingsReminderDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndCancelUserNewsletterSettingsReminderDelegate;

		private global::System.Threading.SendOrPostCallback onCancelUserNewsletterSettingsReminderCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT. Its completion event
		/// uses plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateUpdateDeviceFMS_CAN_FuelTankVolume. The doubled word is part of
		/// the operation name in both the fields and the event. It completes with bare
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadRidesBookDeviceAccountingReceipts. Its completion event has its
		/// own CompletedEventArgs type, while the add, update and delete of receipts below complete
		/// with plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadRidesBookDeviceAccountingReceiptsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadRidesBookDeviceAccountingReceiptsDelegate;

		private global::System.Threading.SendOrPostCallback onReadRidesBookDeviceAccountingReceiptsCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddRidesBookDeviceAccountingReceipt. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddRidesBookDeviceAccountingReceiptDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddRidesBookDeviceAccountingReceiptDelegate;

		private global::System.Threading.SendOrPostCallback onAddRidesBookDeviceAccountingReceiptCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateRidesBookDeviceAccountingReceipt. Its completion event uses
		/// plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateRidesBookDeviceAccountingReceiptDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateRidesBookDeviceAccountingReceiptDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateRidesBookDeviceAccountingReceiptCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteRidesBookDeviceAccountingReceipt. Its completion event uses
		/// plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteRidesBookDeviceAccountingReceiptDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteRidesBookDeviceAccountingReceiptDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteRidesBookDeviceAccountingReceiptCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadRidesBookDeviceMonthlyFuelTankRests. Its completion event has a
		/// dedicated CompletedEventArgs type, following the same read-typed, write-plain split as
		/// the accounting receipts above.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadRidesBookDeviceMonthlyFuelTankRestsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadRidesBookDeviceMonthlyFuelTankRestsDelegate;

		private global::System.Threading.SendOrPostCallback onReadRidesBookDeviceMonthlyFuelTankRestsCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddRidesBookDeviceMonthlyFuelTankRest. Its completion event uses
		/// plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddRidesBookDeviceMonthlyFuelTankRestDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddRidesBookDeviceMonthlyFuelTankRestDelegate;

		private global::System.Threading.SendOrPostCallback onAddRidesBookDeviceMonthlyFuelTankRestCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdateRidesBookDeviceMonthlyFuelTankRest. Its completion event uses
		/// plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdateRidesBookDeviceMonthlyFuelTankRestDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdateRidesBookDeviceMonthlyFuelTankRestDelegate;

		private global::System.Threading.SendOrPostCallback onUpdateRidesBookDeviceMonthlyFuelTankRestCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeleteRidesBookDeviceMonthlyFuelTankRest. Its completion event uses
		/// plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeleteRidesBookDeviceMonthlyFuelTankRestDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeleteRidesBookDeviceMonthlyFuelTankRestDelegate;

		private global::System.Threading.SendOrPostCallback onDeleteRidesBookDeviceMonthlyFuelTankRestCompletedDelegate;

		/// <summary>
		/// Begin delegate for SetRidesReason. Its completion event uses a dedicated
		/// SetRidesReasonCompletedEventArgs type, whereas SetRidesType below completes with plain
		/// AsyncCompletedEventArgs, so the two setters need different handler signatures.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginSetRidesReasonDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndSetRidesReasonDelegate;

		private global::System.Threading.SendOrPostCallback onSetRidesReasonCompletedDelegate;

		/// <summary>
		/// Begin delegate for SetRidesType. Its completion event is bare AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginSetRidesTypeDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndSetRidesTypeDelegate;

		private global::System.Threading.SendOrPostCallback onSetRidesTypeCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetCANTelemetricDataReport. Its completion event has its own
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetCANTelemetricDataReportDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetCANTelemetricDataReportDelegate;

		private global::System.Threading.SendOrPostCallback onGetCANTelemetricDataReportCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetLevelWatchedDeviceStateArchivePaged. Its completion event uses a
		/// dedicated CompletedEventArgs type. Each page request is a separate call with its own
		/// begin, end and completion cycle.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetLevelWatchedDeviceStateArchivePagedDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetLevelWatchedDeviceStateArchivePagedDelegate;

		private global::System.Threading.SendOrPostCallback onGetLevelWatchedDeviceStateArchivePagedCompletedDelegate;

		/// <summary>
		/// Begin delegate for PreprocessPaymentCardData. Its completion event has its own
		/// CompletedEventArgs type, as does ImportPaymentCardData below.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginPreprocessPaymentCardDataDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndPreprocessPaymentCardDataDelegate;

		private global::System.Threading.SendOrPostCallback onPreprocessPaymentCardDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for ImportPaymentCardData. Its completion event uses a dedicated
		/// CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginImportPaymentCardDataDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndImportPaymentCardDataDelegate;

		private global::System.Threading.SendOrPostCallback onImportPaymentCardDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for the BeginUploadPaymentCardData operation. The doubled Begin in the
		/// field name comes from the on-Begin prefix joined to an operation name that itself starts
		/// with Begin. Its completion event has its own CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginBeginUploadPaymentCardDataDelegate;

		/// <summary>
		/// End delegate for BeginUploadPaymentCardData; the word Begin in its name belongs to the
		/// operation, and the field's type shows it is the end step.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndBeginUploadPaymentCardDataDelegate;

		/// <summary>
		/// Despite the onBegin prefix, this is the SendOrPostCallback completion step of
		/// BeginUploadPaymentCardData, not a begin delegate; the field's type, not its name, shows
		/// its role.
		/// </summary>
		private global::System.Threading.SendOrPostCallback onBeginUploadPaymentCardDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for ContinueUploadPaymentCardData. Its completion event is plain
		/// AsyncCompletedEventArgs, unlike BeginUploadPaymentCardData above, so each continue call
		/// reports only success, failure or cancellation.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginContinueUploadPaymentCardDataDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndContinueUploadPaymentCardDataDelegate;

		private global::System.Threading.SendOrPostCallback onContinueUploadPaymentCardDataCompletedDelegate;

		/// <summary>
		/// Begin delegate for AddPaymentCard. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginAddPaymentCardDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndAddPaymentCardDelegate;

		private global::System.Threading.SendOrPostCallback onAddPaymentCardCompletedDelegate;

		/// <summary>
		/// Begin delegate for UpdatePaymentCard. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginUpdatePaymentCardDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndUpdatePaymentCardDelegate;

		private global::System.Threading.SendOrPostCallback onUpdatePaymentCardCompletedDelegate;

		/// <summary>
		/// Begin delegate for DeletePaymentCard. Its completion event uses plain
		/// AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginDeletePaymentCardDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndDeletePaymentCardDelegate;

		private global::System.Threading.SendOrPostCallback onDeletePaymentCardCompletedDelegate;

		/// <summary>
		/// Begin delegate for ReadAllPaymentCards. Its completion event has its own
		/// CompletedEventArgs type, the only one among the payment card add, update, delete and
		/// read operations.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginReadAllPaymentCardsDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndReadAllPaymentCardsDelegate;

		private global::System.Threading.SendOrPostCallback onReadAllPaymentCardsCompletedDelegate;

		/// <summary>
		/// Begin delegate for GetDeviceStatesOfInProgressRide. Its completion event uses a
		/// dedicated CompletedEventArgs type.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginGetDeviceStatesOfInProgressRideDelegate;

		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndGetDeviceStatesOfInProgressRideDelegate;

		private global::System.Threading.SendOrPostCallback onGetDeviceStatesOfInProgressRideCompletedDelegate;

		/// <summary>
		/// Single per-instance switch. With no initialiser it starts false for each new client and
		/// stays false until code sets it.
		/// </summary>
		private bool useGeneratedCallback;

		/// <summary>
		/// Begin delegate for opening the channel. Open uses the same three-delegate shape as the
		/// service operations, and its OpenCompleted event carries plain AsyncCompletedEventArgs,
		/// so an open failure appears only in Error.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginOpenDelegate;

		/// <summary>
		/// End delegate for the open step; it is paired with the begin delegate above for one open
		/// attempt.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndOpenDelegate;

		/// <summary>
		/// Completion callback for the open step. Being a SendOrPostCallback, it runs on whatever
		/// context it is posted to.
		/// </summary>
		private global::System.Threading.SendOrPostCallback onOpenCompletedDelegate;

		/// <summary>
		/// Begin delegate for closing the channel. Close mirrors Open, and its CloseCompleted event
		/// likewise carries plain AsyncCompletedEventArgs.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.BeginOperationDelegate onBeginCloseDelegate;

		/// <summary>
		/// End delegate for the close step; it is paired with the close begin delegate above.
		/// </summary>
		private global::System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.EndOperationDelegate onEndCloseDelegate;

		/// <summary>
		/// Completion callback for the close step. Like every SendOrPostCallback field here, it
		/// takes one object state and runs on the context it is posted to.
		/// </summary>
		private global::System.Threading.SendOrPostCallback onCloseCompletedDelegate;

		/// <summary>
		/// Occurs when the GetDeviceStatesArchiveAndOnLineByBaseStationLeaving asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs> GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted;

		/// <summary>
		/// Occurs when the GetDeviceStatesArchiveByBaseStationForDate asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs> GetDeviceStatesArchiveByBaseStationForDateCompleted;

		/// <summary>
		/// Occurs when the AddAutomaticExportItem asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddAutomaticExportItemCompleted;

		/// <summary>
		/// Occurs when the UpdateAutomaticExportItem asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateAutomaticExportItemCompleted;

		/// <summary>
		/// Occurs when the DeleteAutomaticExportItem asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteAutomaticExportItemCompleted;

		/// <summary>
		/// Occurs when the ReadAllAutomaticExportItems asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs> ReadAllAutomaticExportItemsCompleted;

		/// <summary>
		/// Occurs when the GetAutomaticExportItem asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetAutomaticExportItemCompletedEventArgs> GetAutomaticExportItemCompleted;

		/// <summary>
		/// Occurs when the GetAutomaticallyExportedFilesInfo asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs> GetAutomaticallyExportedFilesInfoCompleted;

		/// <summary>
		/// Occurs when the UpdateNewAutoExportedDataForDownloadReminderTimeGMT asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted;

		/// <summary>
		/// Occurs when the ChangeCustomEmailSenderAddress asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> ChangeCustomEmailSenderAddressCompleted;

		/// <summary>
		/// Occurs when the UpdateDeviceSMSNotificationLimit asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceSMSNotificationLimitCompleted;

		/// <summary>
		/// Occurs when the ReadOwnedAndSharedRoutes asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs> ReadOwnedAndSharedRoutesCompleted;

		/// <summary>
		/// Occurs when the CreateRoutesAndGetAllRoutesForUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> CreateRoutesAndGetAllRoutesForUserCompleted;

		/// <summary>
		/// Occurs when the CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted;

		/// <summary>
		/// Occurs when the ChangeDeviceRoutesConfiguration asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> ChangeDeviceRoutesConfigurationCompleted;

		/// <summary>
		/// Occurs when the ReadRoute asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadRouteCompletedEventArgs> ReadRouteCompleted;

		/// <summary>
		/// Occurs when the UpdateRoute asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<UpdateRouteCompletedEventArgs> UpdateRouteCompleted;

		/// <summary>
		/// Occurs when the DeleteRoute asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<DeleteRouteCompletedEventArgs> DeleteRouteCompleted;

		/// <summary>
		/// Occurs when the ReadCustomPlaceNameDefinitions asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> ReadCustomPlaceNameDefinitionsCompleted;

		/// <summary>
		/// Occurs when the CreateCustomPlaceNameDefinition asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> CreateCustomPlaceNameDefinitionCompleted;

		/// <summary>
		/// Occurs when the UpdateCustomPlaceNameDefinition asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> UpdateCustomPlaceNameDefinitionCompleted;

		/// <summary>
		/// Occurs when the DeleteCustomPlaceNameDefinition asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteCustomPlaceNameDefinitionCompleted;

		/// <summary>
		/// Occurs when the SetCustomPlaceNamingUserIDForDevices asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> SetCustomPlaceNamingUserIDForDevicesCompleted;

		/// <summary>
		/// Occurs when the ReadAllSentSMSRecords asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> ReadAllSentSMSRecordsCompleted;

		/// <summary>
		/// Occurs when the ServerConnectionTest asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ServerConnectionTestCompletedEventArgs> ServerConnectionTestCompleted;

		/// <summary>
		/// Occurs when the Login asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<LoginCompletedEventArgs> LoginCompleted;

		/// <summary>
		/// Occurs when the StartCallback asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> StartCallbackCompleted;

		/// <summary>
		/// Occurs when the Logout asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<LogoutCompletedEventArgs> LogoutCompleted;

		/// <summary>
		/// Occurs when the GetRidesBookData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetRidesBookDataCompletedEventArgs> GetRidesBookDataCompleted;

		/// <summary>
		/// Occurs when the GetRidesWithLazyData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetRidesWithLazyDataCompletedEventArgs> GetRidesWithLazyDataCompleted;

		/// <summary>
		/// Occurs when the GetRidesBookAvailableMonths asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> GetRidesBookAvailableMonthsCompleted;

		/// <summary>
		/// Occurs when the GetRidesBookRideDetailData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetRidesBookRideDetailDataCompletedEventArgs> GetRidesBookRideDetailDataCompleted;

		/// <summary>
		/// Occurs when the GetDeviceStatesArchive asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetDeviceStatesArchiveCompletedEventArgs> GetDeviceStatesArchiveCompleted;

		/// <summary>
		/// Occurs when the GetSubordinateUsers asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetSubordinateUsersCompletedEventArgs> GetSubordinateUsersCompleted;

		/// <summary>
		/// Occurs when the GetSubordinateUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetSubordinateUserCompletedEventArgs> GetSubordinateUserCompleted;

		/// <summary>
		/// Occurs when the AddUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<AddUserCompletedEventArgs> AddUserCompleted;

		/// <summary>
		/// Occurs when the UpdateUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateUserCompleted;

		/// <summary>
		/// Occurs when the DeleteUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteUserCompleted;

		/// <summary>
		/// Occurs when the GetAllDrivers asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetAllDriversCompletedEventArgs> GetAllDriversCompleted;

		/// <summary>
		/// Occurs when the GetSubordinateDrivers asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetSubordinateDriversCompletedEventArgs> GetSubordinateDriversCompleted;

		/// <summary>
		/// Occurs when the AddDriver asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddDriverCompleted;

		/// <summary>
		/// Occurs when the AddDriverFictiousDriverCardID asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddDriverFictiousDriverCardIDCompleted;

		/// <summary>
		/// Occurs when the UpdateDriver asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDriverCompleted;

		/// <summary>
		/// Occurs when the DeleteDriver asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteDriverCompleted;

		/// <summary>
		/// Occurs when the ChangeUserPassword asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> ChangeUserPasswordCompleted;

		/// <summary>
		/// Occurs when the SetUserPassword asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> SetUserPasswordCompleted;

		/// <summary>
		/// Occurs when the ExportRides asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ExportRidesCompletedEventArgs> ExportRidesCompleted;

		/// <summary>
		/// Occurs when the BulkExportRides asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportRidesCompletedEventArgs> BulkExportRidesCompleted;

		/// <summary>
		/// Occurs when the ExportDays asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ExportDaysCompletedEventArgs> ExportDaysCompleted;

		/// <summary>
		/// Occurs when the BulkExportDays asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportDaysCompletedEventArgs> BulkExportDaysCompleted;

		/// <summary>
		/// Occurs when the ExportMonths asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ExportMonthsCompletedEventArgs> ExportMonthsCompleted;

		/// <summary>
		/// Occurs when the BulkExportMonths asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportMonthsCompletedEventArgs> BulkExportMonthsCompleted;

		/// <summary>
		/// Occurs when the ExportEngineCounter asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ExportEngineCounterCompletedEventArgs> ExportEngineCounterCompleted;

		/// <summary>
		/// Occurs when the BulkExportEngineCounter asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportEngineCounterCompletedEventArgs> BulkExportEngineCounterCompleted;

		/// <summary>
		/// Occurs when the ExportRidesThroughState asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ExportRidesThroughStateCompletedEventArgs> ExportRidesThroughStateCompleted;

		/// <summary>
		/// Occurs when the BulkExportRidesThroughState asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportRidesThroughStateCompletedEventArgs> BulkExportRidesThroughStateCompleted;

		/// <summary>
		/// Occurs when the BulkExportRidesAllVehiclesToOneFile asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> BulkExportRidesAllVehiclesToOneFileCompleted;

		/// <summary>
		/// Occurs when the BulkExportRidesPerUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BulkExportRidesPerUserCompletedEventArgs> BulkExportRidesPerUserCompleted;

		/// <summary>
		/// Occurs when the ExportDevicesPerUserAndSubordinatedUsers asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> ExportDevicesPerUserAndSubordinatedUsersCompleted;

		/// <summary>
		/// Occurs when the SendDevicePositionRequest asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<SendDevicePositionRequestCompletedEventArgs> SendDevicePositionRequestCompleted;

		/// <summary>
		/// Occurs when the GetDeviceExtendedConfig asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetDeviceExtendedConfigCompletedEventArgs> GetDeviceExtendedConfigCompleted;

		/// <summary>
		/// Occurs when the GetNewerThanDeviceExtendedConfig asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> GetNewerThanDeviceExtendedConfigCompleted;

		/// <summary>
		/// Occurs when the UpdateDeviceExtendedConfig asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceExtendedConfigCompleted;

		/// <summary>
		/// Occurs when the UpdateDeviceFuelVolumePerOneTick asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceFuelVolumePerOneTickCompleted;

		/// <summary>
		/// Occurs when the ApplyManualMileageReading asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> ApplyManualMileageReadingCompleted;

		/// <summary>
		/// Occurs when the ReadDeviceMileages asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadDeviceMileagesCompletedEventArgs> ReadDeviceMileagesCompleted;

		/// <summary>
		/// Occurs when the DeleteDeviceAllMileages asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteDeviceAllMileagesCompleted;

		/// <summary>
		/// Occurs when the UpdateWEBUserGUISettings asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateWEBUserGUISettingsCompleted;

		/// <summary>
		/// Occurs when the UpdateDevicePermissions asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDevicePermissionsCompleted;

		/// <summary>
		/// Occurs when the UpdateDeviceBasicConfig asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceBasicConfigCompleted;

		/// <summary>
		/// Occurs when the GetAllReportedAppointmentsForCurrentUser asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> GetAllReportedAppointmentsForCurrentUserCompleted;

		/// <summary>
		/// Occurs when the GetReportedAppointment asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetReportedAppointmentCompletedEventArgs> GetReportedAppointmentCompleted;

		/// <summary>
		/// Occurs when the CreateNewReportedAppointment asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> CreateNewReportedAppointmentCompleted;

		/// <summary>
		/// Occurs when the UpdateReportedAppointment asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateReportedAppointmentCompleted;

		/// <summary>
		/// Occurs when the DeleteReportedAppointment asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteReportedAppointmentCompleted;

		/// <summary>
		/// Occurs when the UpdateReportedAppointmentUserNoticeDateGMT asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateReportedAppointmentUserNoticeDateGMTCompleted;

		/// <summary>
		/// Occurs when the UpdateNewFunctionUserNoticeTimeGMT asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateNewFunctionUserNoticeTimeGMTCompleted;

		/// <summary>
		/// Occurs when the UpdatUserHelpViewedLastTimeGMT asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdatUserHelpViewedLastTimeGMTCompleted;

		/// <summary>
		/// Occurs when the SetNewWebNotificationNoticeConfirmationTimeGMT asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> SetNewWebNotificationNoticeConfirmationTimeGMTCompleted;

		/// <summary>
		/// Occurs when the ChangeNewsletterSettings asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> ChangeNewsletterSettingsCompleted;

		/// <summary>
		/// Occurs when the PrepareRidesBookRideDetailDataOnExternalWEBasKML asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted;

		/// <summary>
		/// Occurs when the UpdateDeviceEngineCounterCalibration_4ECInputs asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_4ECInputsCompleted;

		/// <summary>
		/// Occurs when the UpdateDeviceEngineCounterCalibration_5ECInputs asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_5ECInputsCompleted;

		/// <summary>
		/// Occurs when the PostponeUserNewsletterSettingsReminder asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> PostponeUserNewsletterSettingsReminderCompleted;

		/// <summary>
		/// Occurs when the CancelUserNewsletterSettingsReminder asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> CancelUserNewsletterSettingsReminderCompleted;

		/// <summary>
		/// Occurs when the UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted;

		/// <summary>
		/// Occurs when the UpdateUpdateDeviceFMS_CAN_FuelTankVolume asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted;

		/// <summary>
		/// Occurs when the ReadRidesBookDeviceAccountingReceipts asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> ReadRidesBookDeviceAccountingReceiptsCompleted;

		/// <summary>
		/// Occurs when the AddRidesBookDeviceAccountingReceipt asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddRidesBookDeviceAccountingReceiptCompleted;

		/// <summary>
		/// Occurs when the UpdateRidesBookDeviceAccountingReceipt asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateRidesBookDeviceAccountingReceiptCompleted;

		/// <summary>
		/// Occurs when the DeleteRidesBookDeviceAccountingReceipt asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteRidesBookDeviceAccountingReceiptCompleted;

		/// <summary>
		/// Occurs when the ReadRidesBookDeviceMonthlyFuelTankRests asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> ReadRidesBookDeviceMonthlyFuelTankRestsCompleted;

		/// <summary>
		/// Occurs when the AddRidesBookDeviceMonthlyFuelTankRest asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddRidesBookDeviceMonthlyFuelTankRestCompleted;

		/// <summary>
		/// Occurs when the UpdateRidesBookDeviceMonthlyFuelTankRest asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateRidesBookDeviceMonthlyFuelTankRestCompleted;

		/// <summary>
		/// Occurs when the DeleteRidesBookDeviceMonthlyFuelTankRest asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeleteRidesBookDeviceMonthlyFuelTankRestCompleted;

		/// <summary>
		/// Occurs when the SetRidesReason asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<SetRidesReasonCompletedEventArgs> SetRidesReasonCompleted;

		/// <summary>
		/// Occurs when the SetRidesType asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> SetRidesTypeCompleted;

		/// <summary>
		/// Occurs when the GetCANTelemetricDataReport asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetCANTelemetricDataReportCompletedEventArgs> GetCANTelemetricDataReportCompleted;

		/// <summary>
		/// Occurs when the GetLevelWatchedDeviceStateArchivePaged asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> GetLevelWatchedDeviceStateArchivePagedCompleted;

		/// <summary>
		/// Occurs when the PreprocessPaymentCardData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<PreprocessPaymentCardDataCompletedEventArgs> PreprocessPaymentCardDataCompleted;

		/// <summary>
		/// Occurs when the ImportPaymentCardData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ImportPaymentCardDataCompletedEventArgs> ImportPaymentCardDataCompleted;

		/// <summary>
		/// Occurs when the BeginUploadPaymentCardData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<BeginUploadPaymentCardDataCompletedEventArgs> BeginUploadPaymentCardDataCompleted;

		/// <summary>
		/// Occurs when the ContinueUploadPaymentCardData asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> ContinueUploadPaymentCardDataCompleted;

		/// <summary>
		/// Occurs when the AddPaymentCard asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddPaymentCardCompleted;

		/// <summary>
		/// Occurs when the UpdatePaymentCard asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdatePaymentCardCompleted;

		/// <summary>
		/// Occurs when the DeletePaymentCard asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> DeletePaymentCardCompleted;

		/// <summary>
		/// Occurs when the ReadAllPaymentCards asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<ReadAllPaymentCardsCompletedEventArgs> ReadAllPaymentCardsCompleted;

		/// <summary>
		/// Occurs when the GetDeviceStatesOfInProgressRide asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs> GetDeviceStatesOfInProgressRideCompleted;

		/// <summary>
		/// Occurs when the Open asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

		/// <summary>
		/// Occurs when the Close asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<DeviceChangedReceivedEventArgs> DeviceChangedReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> DeviceExtendedConfigChangedReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> NewWatchedDeviceRxEventReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<WebUserChangedReceivedEventArgs> WebUserChangedReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<AllGuardedRoutesForUserReceivedEventArgs> AllGuardedRoutesForUserReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<GuardedRouteChangedReceivedEventArgs> GuardedRouteChangedReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<CustomPlaceNameDefinitionsReplacedReceivedEventArgs> CustomPlaceNameDefinitionsReplacedReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<CustomPlaceNameDefinitionChangedReceivedEventArgs> CustomPlaceNameDefinitionChangedReceived;

		/// <summary>
		/// Raised when the service invokes a OneWay service operation over this callback contract instance.
		/// </summary>
		public event global::System.EventHandler<CustomPlaceNameDefinitionDeletedReceivedEventArgs> CustomPlaceNameDefinitionDeletedReceived;

		/// <summary>
		/// Occurs when the KeepAlive asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> KeepAliveCompleted;

		/// <summary>
		/// Occurs when the UpdateWEBNotificationNotice asynchronous operation completes.
		/// </summary>
		public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateWEBNotificationNoticeCompleted;
	}
}
