namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    /// <summary>
    /// Represents the WebUIService duplex client proxy.
    /// <id>Class</id>
    /// <guid>626A6EA1-F2B7-412B-B8E2-120820692747</guid>
    /// </summary>
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
		/// <summary>
		/// Sets the ride (rides) reason.
		/// </summary>
		/// <param name="extDeviceID">Device unique  ID.</param>
		/// <param name="extRidesID">Rides unique IDs.</param>
		/// <param name="extReason">Reason.</param>
        public void SetRidesReasonAsync(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason extReason) {
            // Passes a null user state. Completion handlers then see a null UserState and cannot
            // tell concurrent SetRidesReason calls apart by it.
            this.SetRidesReasonAsync(extDeviceID, extRidesID, extReason, null);
        }
        
		/// <summary>
		/// Sets the ride (rides) reason.
		/// </summary>
		/// <param name="extDeviceID">Device unique  ID.</param>
		/// <param name="extRidesID">Rides unique IDs.</param>
		/// <param name="extReason">Reason.</param>
		/// <param name="userState">User specific state.</param>
        public void SetRidesReasonAsync(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason extReason, object userState) {
            // The three delegates are created once, on the first call, and reused by every later
            // call. Null-checking each one separately keeps them independent, so none is rebuilt
            // once it is set.
            if ((this.onBeginSetRidesReasonDelegate == null)) {
                this.onBeginSetRidesReasonDelegate = new BeginOperationDelegate(this.OnBeginSetRidesReason);
            }
            if ((this.onEndSetRidesReasonDelegate == null)) {
                this.onEndSetRidesReasonDelegate = new EndOperationDelegate(this.OnEndSetRidesReason);
            }
            if ((this.onSetRidesReasonCompletedDelegate == null)) {
                this.onSetRidesReasonCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRidesReasonCompleted);
            }
            // The order in this array is a contract with the begin handler, which reads the values
            // back by index. Reordering or inserting an argument here without doing the same there
            // breaks the call.
            base.InvokeAsync(this.onBeginSetRidesReasonDelegate, new object[] {
                        extDeviceID,
                        extRidesID,
                        extReason}, this.onEndSetRidesReasonDelegate, this.onSetRidesReasonCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hidden from normal IntelliSense listings because callers are meant to use the
        /// event-based Async methods, not the raw Begin/End pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of SetRidesType operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginSetRidesType(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.InterfaceSIL.RideType extRideType, System.AsyncCallback callback, object asyncState) {
            // An explicit interface implementation that forwards straight to the channel. The
            // private begin handler reaches it by casting this to WebUIServices.
            return base.Channel.BeginSetRidesType(extDeviceID, extRidesID, extRideType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of SetRidesType operation.
		/// </summary>
        void WebUIServices.EndSetRidesType(System.IAsyncResult result) {
            // Any fault returned by the service surfaces here as an exception. InvokeAsync catches
            // it and hands it to the completed handler as Error instead of letting it escape.
            base.Channel.EndSetRidesType(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginSetRidesType operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginSetRidesType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before the arguments are unpacked and before anything is sent, so every
            // operation in this class passes the same check first.
            VerifyCallbackEvents();

            // Indexes 0..2 must match the array built in SetRidesTypeAsync. A mismatched type
            // fails with InvalidCastException when the value is unboxed, not with a service error.
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            System.Guid[] extRidesID = ((System.Guid[])(inValues[1]));
            Ixrazo.Control.InterfaceSIL.RideType extRideType = ((Ixrazo.Control.InterfaceSIL.RideType)(inValues[2]));
            // Going through the interface cast, rather than calling the channel directly, keeps
            // one path for explicit and event-based callers.
            return ((WebUIServices)(this)).BeginSetRidesType(extDeviceID, extRidesID, extRideType, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndSetRidesType(System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
		private object[] OnEndSetRidesType(System.IAsyncResult result) {
			((WebUIServices)(this)).EndSetRidesType(result);
			// SetRidesType has no return or out values, so the result array is null. The completed
			// handler therefore builds plain AsyncCompletedEventArgs and never reads Results.
			return null;
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the SendOrPostCallback, so it runs on the
        /// synchronization context captured when the call started; in Silverlight that is normally
        /// the UI thread.
        /// </summary>
        private void OnSetRidesTypeCompleted(object state) {
            // With no subscriber the outcome, including any Error, is dropped without a trace.
            // Subscribe before starting the call to see failures.
            if ((this.SetRidesTypeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRidesTypeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Sets the ride (rides) type.
		/// </summary>
		/// <param name="extDeviceID">Device unique  ID.</param>
		/// <param name="extRidesID">Rides unique IDs.</param>
		/// <param name="extRideType">Type.</param>
        public void SetRidesTypeAsync(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.InterfaceSIL.RideType extRideType) {
            // Same shape as the rides-reason overload: a null user state means callers cannot tell
            // overlapping calls apart.
            this.SetRidesTypeAsync(extDeviceID, extRidesID, extRideType, null);
        }
        
		/// <summary>
		/// Sets the ride (rides) type.
		/// </summary>
		/// <param name="extDeviceID">Device unique  ID.</param>
		/// <param name="extRidesID">Rides unique IDs.</param>
		/// <param name="extRideType">Type.</param>
		/// <param name="userState">User specific state.</param>
        public void SetRidesTypeAsync(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.InterfaceSIL.RideType extRideType, object userState) {
            // Lazy, one-time delegate creation, the same pattern as every operation in this class.
            if ((this.onBeginSetRidesTypeDelegate == null)) {
                this.onBeginSetRidesTypeDelegate = new BeginOperationDelegate(this.OnBeginSetRidesType);
            }
            if ((this.onEndSetRidesTypeDelegate == null)) {
                this.onEndSetRidesTypeDelegate = new EndOperationDelegate(this.OnEndSetRidesType);
            }
            if ((this.onSetRidesTypeCompletedDelegate == null)) {
                this.onSetRidesTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRidesTypeCompleted);
            }
            // Argument order here (device, rides, type) is what OnBeginSetRidesType expects at
            // indexes 0, 1 and 2.
            base.InvokeAsync(this.onBeginSetRidesTypeDelegate, new object[] {
                        extDeviceID,
                        extRidesID,
                        extRideType}, this.onEndSetRidesTypeDelegate, this.onSetRidesTypeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of GetCANTelemetricDataReport operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginGetCANTelemetricDataReport(System.Guid extDeviceId, System.DateTime extReportDataBegin, System.DateTime extReportDataEnd, System.AsyncCallback callback, object asyncState) {
            // The begin and end of the report interval are passed as given. Nothing on the client
            // checks that begin is earlier than end or what DateTimeKind they carry.
            return base.Channel.BeginGetCANTelemetricDataReport(extDeviceId, extReportDataBegin, extReportDataEnd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of GetCANTelemetricDataReport operation.
		/// </summary>
        Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport WebUIServices.EndGetCANTelemetricDataReport(System.IAsyncResult result) {
            // Returns a single report object, which the end handler wraps as the only element of
            // the results array.
            return base.Channel.EndGetCANTelemetricDataReport(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginGetCANTelemetricDataReport operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginGetCANTelemetricDataReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before unpacking, so a failure here happens before anything is sent.
            VerifyCallbackEvents();

            // Index 0 is the device, 1 the interval begin, 2 the interval end. Swapping begin and
            // end in the packing array still compiles and casts, but sends a reversed interval.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            System.DateTime extReportDataBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extReportDataEnd = ((System.DateTime)(inValues[2]));
            // Routed through the explicit interface method, which forwards to the channel.
            return ((WebUIServices)(this)).BeginGetCANTelemetricDataReport(extDeviceId, extReportDataBegin, extReportDataEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndGetCANTelemetricDataReport(System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
        private object[] OnEndGetCANTelemetricDataReport(System.IAsyncResult result) {
            // The report is the only result; it goes in at index 0 of the array.
            Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport extReport = ((WebUIServices)(this)).EndGetCANTelemetricDataReport(result);
            // This one-element array becomes e.Results for
            // GetCANTelemetricDataReportCompletedEventArgs. Adding elements or changing their
            // order changes what those args receive.
            return new object[] {
                    extReport};
        }
        
        /// <summary>
        /// Delivered on the captured synchronization context. Skipped entirely when nobody is
        /// subscribed.
        /// </summary>
        private void OnGetCANTelemetricDataReportCompleted(object state) {
            if ((this.GetCANTelemetricDataReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results is passed through unchanged from OnEndGetCANTelemetricDataReport,
                // together with Error, Cancelled and UserState.
                this.GetCANTelemetricDataReportCompleted(this, new GetCANTelemetricDataReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Gets the CAN telemetric data report.
		/// </summary>
		/// <param name="extDeviceId">Device unique ID.</param>
		/// <param name="extReportDataBegin">Report data interval begin.</param>
		/// <param name="extReportDataEnd">Report data interval end.</param>
        public void GetCANTelemetricDataReportAsync(System.Guid extDeviceId, System.DateTime extReportDataBegin, System.DateTime extReportDataEnd) {
            // Null user state; overlapping report requests cannot be distinguished by UserState.
            this.GetCANTelemetricDataReportAsync(extDeviceId, extReportDataBegin, extReportDataEnd, null);
        }
        
		/// <summary>
		/// Gets the CAN telemetric data report.
		/// </summary>
		/// <param name="extDeviceId">Device unique ID.</param>
		/// <param name="extReportDataBegin">Report data interval begin.</param>
		/// <param name="extReportDataEnd">Report data interval end.</param>
		/// <param name="userState">User specific state.</param>
        public void GetCANTelemetricDataReportAsync(System.Guid extDeviceId, System.DateTime extReportDataBegin, System.DateTime extReportDataEnd, object userState) {
            // Delegates are built on the first call only.
            if ((this.onBeginGetCANTelemetricDataReportDelegate == null)) {
                this.onBeginGetCANTelemetricDataReportDelegate = new BeginOperationDelegate(this.OnBeginGetCANTelemetricDataReport);
            }
            if ((this.onEndGetCANTelemetricDataReportDelegate == null)) {
                this.onEndGetCANTelemetricDataReportDelegate = new EndOperationDelegate(this.OnEndGetCANTelemetricDataReport);
            }
            if ((this.onGetCANTelemetricDataReportCompletedDelegate == null)) {
                this.onGetCANTelemetricDataReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCANTelemetricDataReportCompleted);
            }
            // Packing order is device, begin, end, the same order
            // OnBeginGetCANTelemetricDataReport unpacks.
            base.InvokeAsync(this.onBeginGetCANTelemetricDataReportDelegate, new object[] {
                        extDeviceId,
                        extReportDataBegin,
                        extReportDataEnd}, this.onEndGetCANTelemetricDataReportDelegate, this.onGetCANTelemetricDataReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Advanced-only visibility; the paged Async method is the intended entry point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of GetLevelWatchedDeviceStateArchivePaged operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginGetLevelWatchedDeviceStateArchivePaged(System.Guid extDeviceId, System.DateTime extDataBegin, System.DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, System.AsyncCallback callback, object asyncState) {
            // Page size and page index are forwarded unvalidated. Zero or negative values, or an
            // index past the last page, reach the service as they are.
            return base.Channel.BeginGetLevelWatchedDeviceStateArchivePaged(extDeviceId, extDataBegin, extDataEnd, extRequestedPageSize, extRequestedPageIndex, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of GetLevelWatchedDeviceStateArchivePaged operation.
		/// </summary>
        Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] WebUIServices.EndGetLevelWatchedDeviceStateArchivePaged(out int extTotalItemsCount, System.IAsyncResult result) {
            // The total item count comes back as an out parameter alongside the page, so callers
            // can work out the page count from one response.
            return base.Channel.EndGetLevelWatchedDeviceStateArchivePaged(out extTotalItemsCount, result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginGetLevelWatchedDeviceStateArchivePaged operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginGetLevelWatchedDeviceStateArchivePaged(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The check runs before any of the five values is unboxed.
            VerifyCallbackEvents();

            // Indexes 0..4 are device, begin, end, page size, page index. Size and index are both
            // int, so swapping them in the packing array compiles and casts cleanly but requests
            // the wrong page.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            System.DateTime extDataBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extDataEnd = ((System.DateTime)(inValues[2]));
            // Example: page size 20 and index 2 ask for items 40..59 of the interval, counting
            // from zero.
            int extRequestedPageSize = ((int)(inValues[3]));
            int extRequestedPageIndex = ((int)(inValues[4]));
            return ((WebUIServices)(this)).BeginGetLevelWatchedDeviceStateArchivePaged(extDeviceId, extDataBegin, extDataEnd, extRequestedPageSize, extRequestedPageIndex, callback, asyncState);
        }

        /// <summary>
        /// Unpack the resulting values after a service response of EndGetLevelWatchedDeviceStateArchivePaged(out int extTotalItemsCount, System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
		private object[] OnEndGetLevelWatchedDeviceStateArchivePaged(System.IAsyncResult result) {
            // Initialized only to satisfy the compiler; the End call overwrites it with the count
            // the service returns.
            int extTotalItemsCount = this.GetDefaultValueForInitialization<int>();
			// The End call fills extTotalItemsCount through out. Example: a total of 45 with page
			// size 20 gives 3 pages, valid indexes 0..2.
			Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] retVal = ((WebUIServices)(this)).EndGetLevelWatchedDeviceStateArchivePaged(out extTotalItemsCount, result);
			// Order is count first, then the page.
			// GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs receives this array as
			// Results, so reordering it changes what that class reads.
			return new object[] {
						extTotalItemsCount,
						retVal};
        }
        
        /// <summary>
        /// Runs on the captured context; with no subscriber both the page and any error are
        /// discarded.
        /// </summary>
        private void OnGetLevelWatchedDeviceStateArchivePagedCompleted(object state) {
            if ((this.GetLevelWatchedDeviceStateArchivePagedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Forwards the two-element results array unchanged.
                this.GetLevelWatchedDeviceStateArchivePagedCompleted(this, new GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Gets the paging data of device level alert archive data.
		/// </summary>
		/// <param name="extDeviceId">Device unique ID.</param>
		/// <param name="extDataBegin">Interval start.</param>
		/// <param name="extDataEnd">Interval end.</param>
		/// <param name="extRequestedPageSize">Size of single data page.</param>
		/// <param name="extRequestedPageIndex">Zero based page index.</param>
        public void GetLevelWatchedDeviceStateArchivePagedAsync(System.Guid extDeviceId, System.DateTime extDataBegin, System.DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex) {
            // Null user state. When several pages are requested at once, use the userState
            // overload to tell the responses apart.
            this.GetLevelWatchedDeviceStateArchivePagedAsync(extDeviceId, extDataBegin, extDataEnd, extRequestedPageSize, extRequestedPageIndex, null);
        }
        
		/// <summary>
		/// Gets the paging data of device level alert archive data.
		/// </summary>
		/// <param name="extDeviceId">Device unique ID.</param>
		/// <param name="extDataBegin">Interval start.</param>
		/// <param name="extDataEnd">Interval end.</param>
		/// <param name="extRequestedPageSize">Size of single data page.</param>
		/// <param name="extRequestedPageIndex">Zero based page index.</param>
		/// <param name="userState">User specific state.</param>
        public void GetLevelWatchedDeviceStateArchivePagedAsync(System.Guid extDeviceId, System.DateTime extDataBegin, System.DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, object userState) {
            // One-time delegate creation, reused for every page request.
            if ((this.onBeginGetLevelWatchedDeviceStateArchivePagedDelegate == null)) {
                this.onBeginGetLevelWatchedDeviceStateArchivePagedDelegate = new BeginOperationDelegate(this.OnBeginGetLevelWatchedDeviceStateArchivePaged);
            }
            if ((this.onEndGetLevelWatchedDeviceStateArchivePagedDelegate == null)) {
                this.onEndGetLevelWatchedDeviceStateArchivePagedDelegate = new EndOperationDelegate(this.OnEndGetLevelWatchedDeviceStateArchivePaged);
            }
            if ((this.onGetLevelWatchedDeviceStateArchivePagedCompletedDelegate == null)) {
                this.onGetLevelWatchedDeviceStateArchivePagedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLevelWatchedDeviceStateArchivePagedCompleted);
            }
            // Five values in the order the begin handler unpacks them. Keep page size before page
            // index.
            base.InvokeAsync(this.onBeginGetLevelWatchedDeviceStateArchivePagedDelegate, new object[] {
                        extDeviceId,
                        extDataBegin,
                        extDataEnd,
                        extRequestedPageSize,
                        extRequestedPageIndex}, this.onEndGetLevelWatchedDeviceStateArchivePagedDelegate, this.onGetLevelWatchedDeviceStateArchivePagedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Preprocessing takes only a file name and card type. The file content is expected to have
        /// reached the service earlier through the upload operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of PreprocessPaymentCardData operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginPreprocessPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.AsyncCallback callback, object asyncState) {
            // The file name is forwarded as given; a null or unknown name is left for the service
            // to reject.
            return base.Channel.BeginPreprocessPaymentCardData(extTransactionsFileName, extCardType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of PreprocessPaymentCardData operation.
		/// </summary>
        bool WebUIServices.EndPreprocessPaymentCardData(out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extUnassignedCards, out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extCardsForImport, System.IAsyncResult result) {
            // The bool result and both card arrays come back together. The two arrays are out
            // parameters, so they can only be read after this call returns.
            return base.Channel.EndPreprocessPaymentCardData(out extUnassignedCards, out extCardsForImport, result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginPreprocessPaymentCardData operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginPreprocessPaymentCardData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before unpacking the file name and card type.
            VerifyCallbackEvents();

            // Index 0 is the file name and index 1 the card type, matching
            // PreprocessPaymentCardDataAsync. The string cast accepts null, so a null name passes
            // through.
            string extTransactionsFileName = ((string)(inValues[0]));
            Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType = ((Ixrazo.Control.InterfaceSIL.PaymentCardType)(inValues[1]));
            return ((WebUIServices)(this)).BeginPreprocessPaymentCardData(extTransactionsFileName, extCardType, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndPreprocessPaymentCardData(out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extUnassignedCards, out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extCardsForImport, System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
		private object[] OnEndPreprocessPaymentCardData(System.IAsyncResult result) {
			// Both initializations are placeholders for the out parameters; the End call replaces
			// them.
			Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extUnassignedCards = this.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.PaymentCard[]>();
			Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extCardsForImport = this.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.PaymentCard[]>();
			// If the End call throws, neither array is returned; InvokeAsync reports the exception
			// as Error instead.
			bool retVal = ((WebUIServices)(this)).EndPreprocessPaymentCardData(out extUnassignedCards, out extCardsForImport, result);
			// Order is unassigned cards, cards for import, then the bool result.
			// PreprocessPaymentCardDataCompletedEventArgs receives this array as Results, so the
			// order must stay in step with that class.
			return new object[] {
						extUnassignedCards,
						extCardsForImport,
						retVal};
        }
        
        /// <summary>
        /// Delivered on the captured context; dropped when nobody listens.
        /// </summary>
        private void OnPreprocessPaymentCardDataCompleted(object state) {
            if ((this.PreprocessPaymentCardDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Passes the three-element results through unchanged.
                this.PreprocessPaymentCardDataCompleted(this, new PreprocessPaymentCardDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Executes preprocessing of current payment card data.
		/// </summary>
		/// <param name="extTransactionsFileName">Name of the transactions file.</param>
		/// <param name="extCardType">Payment card type.</param>
        public void PreprocessPaymentCardDataAsync(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType) {
            // Null user state.
            this.PreprocessPaymentCardDataAsync(extTransactionsFileName, extCardType, null);
        }
        
		/// <summary>
		/// Executes preprocessing of current payment card data.
		/// </summary>
		/// <param name="extTransactionsFileName">Name of the transactions file.</param>
		/// <param name="extCardType">Payment card type.</param>
		/// <param name="userState">User specific state.</param>
        public void PreprocessPaymentCardDataAsync(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, object userState) {
            // Lazy delegate creation, as elsewhere.
            if ((this.onBeginPreprocessPaymentCardDataDelegate == null)) {
                this.onBeginPreprocessPaymentCardDataDelegate = new BeginOperationDelegate(this.OnBeginPreprocessPaymentCardData);
            }
            if ((this.onEndPreprocessPaymentCardDataDelegate == null)) {
                this.onEndPreprocessPaymentCardDataDelegate = new EndOperationDelegate(this.OnEndPreprocessPaymentCardData);
            }
            if ((this.onPreprocessPaymentCardDataCompletedDelegate == null)) {
                this.onPreprocessPaymentCardDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPreprocessPaymentCardDataCompleted);
            }
            // File name first, card type second, as OnBeginPreprocessPaymentCardData reads them.
            base.InvokeAsync(this.onBeginPreprocessPaymentCardDataDelegate, new object[] {
                        extTransactionsFileName,
                        extCardType}, this.onEndPreprocessPaymentCardDataDelegate, this.onPreprocessPaymentCardDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of ImportPaymentCardData operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginImportPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.Guid[] extCardsForImportIDs, System.AsyncCallback callback, object asyncState) {
            // Takes the same file name and card type as preprocessing plus the chosen card IDs. A
            // null or empty ID array is forwarded as it is.
            return base.Channel.BeginImportPaymentCardData(extTransactionsFileName, extCardType, extCardsForImportIDs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of ImportPaymentCardData operation.
		/// </summary>
        bool WebUIServices.EndImportPaymentCardData(System.IAsyncResult result) {
            // The bool outcome is the operation's only result.
            return base.Channel.EndImportPaymentCardData(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginImportPaymentCardData operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginImportPaymentCardData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before unpacking.
            VerifyCallbackEvents();

            // Index order: file name, card type, card ID array. It must match
            // ImportPaymentCardDataAsync.
            string extTransactionsFileName = ((string)(inValues[0]));
            Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType = ((Ixrazo.Control.InterfaceSIL.PaymentCardType)(inValues[1]));
            // The Guid[] cast accepts null, so a missing ID list reaches the service unchanged.
            System.Guid[] extCardsForImportIDs = ((System.Guid[])(inValues[2]));
            return ((WebUIServices)(this)).BeginImportPaymentCardData(extTransactionsFileName, extCardType, extCardsForImportIDs, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndImportPaymentCardData(System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
		private object[] OnEndImportPaymentCardData(System.IAsyncResult result) {
			// An exception here becomes Error in the completed event instead of a false result.
			bool retVal = ((WebUIServices)(this)).EndImportPaymentCardData(result);
			// A single-element results array holding the bool at index 0.
			return new object[] {
						retVal};
        }
        
        /// <summary>
        /// Delivered on the captured context; skipped with no subscriber.
        /// </summary>
        private void OnImportPaymentCardDataCompleted(object state) {
            if ((this.ImportPaymentCardDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportPaymentCardDataCompleted(this, new ImportPaymentCardDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Executes the actual payment card import.
		/// </summary>
		/// <param name="extTransactionsFileName">Name of the transactions file.</param>
		/// <param name="extCardType">Payment card type.</param>
		/// <param name="extCardsForImportIDs">The ext cards for import I ds.</param>
        public void ImportPaymentCardDataAsync(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.Guid[] extCardsForImportIDs) {
            // Null user state.
            this.ImportPaymentCardDataAsync(extTransactionsFileName, extCardType, extCardsForImportIDs, null);
        }
        
		/// <summary>
		/// Executes the actual payment card import.
		/// </summary>
		/// <param name="extTransactionsFileName">Name of the transactions file.</param>
		/// <param name="extCardType">Payment card type.</param>
		/// <param name="extCardsForImportIDs">The ext cards for import I ds.</param>
		/// <param name="userState">User specific state.</param>
        public void ImportPaymentCardDataAsync(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.Guid[] extCardsForImportIDs, object userState) {
            // One-time delegate creation.
            if ((this.onBeginImportPaymentCardDataDelegate == null)) {
                this.onBeginImportPaymentCardDataDelegate = new BeginOperationDelegate(this.OnBeginImportPaymentCardData);
            }
            if ((this.onEndImportPaymentCardDataDelegate == null)) {
                this.onEndImportPaymentCardDataDelegate = new EndOperationDelegate(this.OnEndImportPaymentCardData);
            }
            if ((this.onImportPaymentCardDataCompletedDelegate == null)) {
                this.onImportPaymentCardDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportPaymentCardDataCompleted);
            }
            // File name, card type, IDs: the order the begin handler expects.
            base.InvokeAsync(this.onBeginImportPaymentCardDataDelegate, new object[] {
                        extTransactionsFileName,
                        extCardType,
                        extCardsForImportIDs}, this.onEndImportPaymentCardDataDelegate, this.onImportPaymentCardDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The first upload call carries no file name. Its string result is the only value the
        /// upload sequence returns, and the follow-up chunk call requires a transactions file name.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// [BI FM OD] Begins the asynchronous execution of BeginUploadPaymentCardData operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginBeginUploadPaymentCardData(byte[] extDataChunk, bool extLastChunk, System.AsyncCallback callback, object asyncState) {
            // The chunk and the last-chunk flag are forwarded as given. A null chunk array is not
            // rejected here.
            return base.Channel.BeginBeginUploadPaymentCardData(extDataChunk, extLastChunk, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// [BI FM OD] Ends the asynchronous execution of BeginUploadPaymentCardData operation.
		/// </summary>
        string WebUIServices.EndBeginUploadPaymentCardData(System.IAsyncResult result) {
            // Returns the string from the service's first-chunk handling.
            return base.Channel.EndBeginUploadPaymentCardData(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginBeginUploadPaymentCardData operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginBeginUploadPaymentCardData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before the chunk is unpacked.
            VerifyCallbackEvents();

            // Index 0 is the byte array and index 1 the flag, matching
            // BeginUploadPaymentCardDataAsync.
            byte[] extDataChunk = ((byte[])(inValues[0]));
            bool extLastChunk = ((bool)(inValues[1]));
            return ((WebUIServices)(this)).BeginBeginUploadPaymentCardData(extDataChunk, extLastChunk, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndBeginUploadPaymentCardData(System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
		private object[] OnEndBeginUploadPaymentCardData(System.IAsyncResult result) {
			// The string is the only result and sits at index 0.
			string retVal = ((WebUIServices)(this)).EndBeginUploadPaymentCardData(result);
			return new object[] {
						retVal};
        }
        
        /// <summary>
        /// The string result reaches subscribers only through this event. With no subscriber it is
        /// lost, and the continue calls cannot be made with it.
        /// </summary>
        private void OnBeginUploadPaymentCardDataCompleted(object state) {
            if ((this.BeginUploadPaymentCardDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginUploadPaymentCardDataCompleted(this, new BeginUploadPaymentCardDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Does the begin upload of payment card data chunk from caller.
		/// </summary>
		/// <param name="extDataChunk">The ext data chunk.</param>
		/// <param name="extLastChunk">if set to <c>true</c> [ext last chunk].</param>
        public void BeginUploadPaymentCardDataAsync(byte[] extDataChunk, bool extLastChunk) {
            // Null user state.
            this.BeginUploadPaymentCardDataAsync(extDataChunk, extLastChunk, null);
        }
        
		/// <summary>
		/// Does the begin upload of payment card data chunk from caller.
		/// </summary>
		/// <param name="extDataChunk">The ext data chunk.</param>
		/// <param name="extLastChunk">if set to <c>true</c> [ext last chunk].</param>
		/// <param name="userState">User specific state.</param>
        public void BeginUploadPaymentCardDataAsync(byte[] extDataChunk, bool extLastChunk, object userState) {
            // The names are doubled (onBeginBegin…) because the service operation itself starts
            // with Begin. The pattern is the same as for the other operations.
            if ((this.onBeginBeginUploadPaymentCardDataDelegate == null)) {
                this.onBeginBeginUploadPaymentCardDataDelegate = new BeginOperationDelegate(this.OnBeginBeginUploadPaymentCardData);
            }
            if ((this.onEndBeginUploadPaymentCardDataDelegate == null)) {
                this.onEndBeginUploadPaymentCardDataDelegate = new EndOperationDelegate(this.OnEndBeginUploadPaymentCardData);
            }
            if ((this.onBeginUploadPaymentCardDataCompletedDelegate == null)) {
                this.onBeginUploadPaymentCardDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginUploadPaymentCardDataCompleted);
            }
            // Chunk first, flag second.
            base.InvokeAsync(this.onBeginBeginUploadPaymentCardDataDelegate, new object[] {
                        extDataChunk,
                        extLastChunk}, this.onEndBeginUploadPaymentCardDataDelegate, this.onBeginUploadPaymentCardDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// [BI FM OD] Begins the asynchronous execution of ContinueUploadPaymentCardData operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginContinueUploadPaymentCardData(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk, System.AsyncCallback callback, object asyncState) {
            // Parameter order on the wire is chunk, file name, flag. That differs from the
            // first-chunk call, which has no name.
            return base.Channel.BeginContinueUploadPaymentCardData(extDataChunk, extTransactionsFileName, extLastChunk, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// [BI FM OD] Ends the asynchronous execution of ContinueUploadPaymentCardData operation.
		/// </summary>
        void WebUIServices.EndContinueUploadPaymentCardData(System.IAsyncResult result) {
            // Returns nothing; a failure surfaces only as Error on the completed event.
            base.Channel.EndContinueUploadPaymentCardData(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginContinueUploadPaymentCardData operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginContinueUploadPaymentCardData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before unpacking.
            VerifyCallbackEvents();

            // Index 0 is the chunk, 1 the file name, 2 the flag. The file name sits between the
            // two other values here, unlike in the first-chunk call.
            byte[] extDataChunk = ((byte[])(inValues[0]));
            string extTransactionsFileName = ((string)(inValues[1]));
            bool extLastChunk = ((bool)(inValues[2]));
            return ((WebUIServices)(this)).BeginContinueUploadPaymentCardData(extDataChunk, extTransactionsFileName, extLastChunk, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndContinueUploadPaymentCardData(System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
		private object[] OnEndContinueUploadPaymentCardData(System.IAsyncResult result) {
			((WebUIServices)(this)).EndContinueUploadPaymentCardData(result);
			// No result values, so the completed handler uses plain AsyncCompletedEventArgs.
			return null;
        }
        
        /// <summary>
        /// Delivered on the captured context. Callers sending the next chunk only after this fires
        /// keep the chunks in order, because nothing here queues or orders them.
        /// </summary>
        private void OnContinueUploadPaymentCardDataCompleted(object state) {
            if ((this.ContinueUploadPaymentCardDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState carry information for this operation.
                this.ContinueUploadPaymentCardDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Does the following upload of payment card data chunk from caller.
		/// </summary>
		/// <param name="extDataChunk">The ext data chunk.</param>
		/// <param name="extTransactionsFileName">Name of the ext transactions file.</param>
		/// <param name="extLastChunk">if set to <c>true</c> [ext last chunk].</param>
        public void ContinueUploadPaymentCardDataAsync(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk) {
            // Null user state, so chunk completions cannot be told apart by UserState.
            this.ContinueUploadPaymentCardDataAsync(extDataChunk, extTransactionsFileName, extLastChunk, null);
        }
        
		/// <summary>
		/// Does the following upload of payment card data chunk from caller.
		/// </summary>
		/// <param name="extDataChunk">The ext data chunk.</param>
		/// <param name="extTransactionsFileName">Name of the ext transactions file.</param>
		/// <param name="extLastChunk">if set to <c>true</c> [ext last chunk].</param>
		/// <param name="userState">User specific state.</param>
        public void ContinueUploadPaymentCardDataAsync(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk, object userState) {
            // One-time delegate creation.
            if ((this.onBeginContinueUploadPaymentCardDataDelegate == null)) {
                this.onBeginContinueUploadPaymentCardDataDelegate = new BeginOperationDelegate(this.OnBeginContinueUploadPaymentCardData);
            }
            if ((this.onEndContinueUploadPaymentCardDataDelegate == null)) {
                this.onEndContinueUploadPaymentCardDataDelegate = new EndOperationDelegate(this.OnEndContinueUploadPaymentCardData);
            }
            if ((this.onContinueUploadPaymentCardDataCompletedDelegate == null)) {
                this.onContinueUploadPaymentCardDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnContinueUploadPaymentCardDataCompleted);
            }
            // Order is chunk, file name, flag, as OnBeginContinueUploadPaymentCardData reads them.
            base.InvokeAsync(this.onBeginContinueUploadPaymentCardDataDelegate, new object[] {
                        extDataChunk,
                        extTransactionsFileName,
                        extLastChunk}, this.onEndContinueUploadPaymentCardDataDelegate, this.onContinueUploadPaymentCardDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of AddPaymentCard operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginAddPaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard, System.AsyncCallback callback, object asyncState) {
            // The card object is forwarded without client-side checks; a null card reaches the
            // service.
            return base.Channel.BeginAddPaymentCard(extNewCard, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of AddPaymentCard operation.
		/// </summary>
        void WebUIServices.EndAddPaymentCard(System.IAsyncResult result) {
            // A void operation; the outcome is known only from the completed event's Error.
            base.Channel.EndAddPaymentCard(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginAddPaymentCard operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginAddPaymentCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before unpacking.
            VerifyCallbackEvents();

            // The only argument, at index 0.
            Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard)(inValues[0]));
            return ((WebUIServices)(this)).BeginAddPaymentCard(extNewCard, callback, asyncState);
        }
        
        /// <summary>
        /// Unpack the resulting values after a service response of EndAddPaymentCard(System.IAsyncResult result).
        /// </summary>
        /// <param name="result">The IAsyncResult instance associated with service method invoke.</param>
        /// <returns>
        /// Constructed array of return values, which contains all output parameters.
        /// </returns>
        private object[] OnEndAddPaymentCard(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndAddPaymentCard(result);
            // There are no results, so null is returned.
            return null;
        }
        
        /// <summary>
        /// Delivered on the captured context; errors are lost without a subscriber.
        /// </summary>
        private void OnAddPaymentCardCompleted(object state) {
            if ((this.AddPaymentCardCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddPaymentCardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

		/// <summary>
		/// Adds the new payment card.
		/// </summary>
		/// <param name="extNewCard">New card.</param>
        public void AddPaymentCardAsync(Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard) {
            // Null user state.
            this.AddPaymentCardAsync(extNewCard, null);
        }
        
		/// <summary>
		/// Adds the new payment card.
		/// </summary>
		/// <param name="extNewCard">New card.</param>
		/// <param name="userState">User specific state.</param>
        public void AddPaymentCardAsync(Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard, object userState) {
            // One-time delegate creation.
            if ((this.onBeginAddPaymentCardDelegate == null)) {
                this.onBeginAddPaymentCardDelegate = new BeginOperationDelegate(this.OnBeginAddPaymentCard);
            }
            if ((this.onEndAddPaymentCardDelegate == null)) {
                this.onEndAddPaymentCardDelegate = new EndOperationDelegate(this.OnEndAddPaymentCard);
            }
            if ((this.onAddPaymentCardCompletedDelegate == null)) {
                this.onAddPaymentCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddPaymentCardCompleted);
            }
            // A single-element argument array holding the new card.
            base.InvokeAsync(this.onBeginAddPaymentCardDelegate, new object[] {
                        extNewCard}, this.onEndAddPaymentCardDelegate, this.onAddPaymentCardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same call shape as AddPaymentCard, but for an existing card.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Begins the asynchronous execution of UpdatePaymentCard operation.
		/// </summary>
        System.IAsyncResult WebUIServices.BeginUpdatePaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard, System.AsyncCallback callback, object asyncState) {
            // Forwarded unchanged to the channel.
            return base.Channel.BeginUpdatePaymentCard(extCard, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		/// <summary>
		/// Ends the asynchronous execution of UpdatePaymentCard operation.
		/// </summary>
        void WebUIServices.EndUpdatePaymentCard(System.IAsyncResult result) {
            // A void operation; a failure surfaces as an exception from this call.
            base.Channel.EndUpdatePaymentCard(result);
        }

        /// <summary>
        /// Called when asynchronous execution of BeginUpdatePaymentCard operation.
        /// </summary>
        /// <param name="inValues">Constructed input parameters sent to a service.
        /// Contains all input parameters.</param>
        /// <param name="callback">Callback routine triggered at asynchronous completion.</param>
        /// <param name="asyncState">Identifier or payload associated with requested invocation (not managed)</param>
        /// <returns>IAsyncResult instance associated with this operation invocation, future added to
        /// WaitHandle list in the ClientContextResult.</returns>
        private System.IAsyncResult OnBeginUpdatePaymentCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before unpacking.
            VerifyCallbackEvents();

            // The only argument, at index 0.
            Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdatePaymentCard(extCard, callback, asyncState);
        }
	}
}
