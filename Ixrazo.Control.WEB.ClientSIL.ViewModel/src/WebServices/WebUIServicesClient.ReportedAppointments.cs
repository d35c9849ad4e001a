/*
 * Wraps each reported-appointment and user-setting operation of the duplex WebUIServices contract
 * in the event-based asynchronous pattern, on top of the WCF Begin/End channel calls. A public
 * Async method creates three delegates once and stores them in fields. It then passes them to
 * ClientBase.InvokeAsync along with its arguments boxed into an object array. InvokeAsync calls
 * the private OnBegin method, which unpacks that array and calls the explicit interface Begin
 * member, which forwards to the channel. When the call ends, OnEnd calls the matching End member
 * and packs any return value into an object array. OnCompleted receives that array inside
 * InvokeAsyncCompletedEventArgs and raises the operation's Completed event.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices
{
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices
    {
        /// <summary>
        /// Serves as the EndOperationDelegate for the fetch-all call. A fault or transport
        /// exception rethrown by the End call leaves this method, and InvokeAsync hands it to the
        /// completion callback as Error instead of a result.
        /// </summary>
        private object[] OnEndGetAllReportedAppointmentsForCurrentUser(System.IAsyncResult result)
        {
            // The cast is required because End is implemented explicitly, so it is reachable only
            // through the interface type and not as an ordinary member of this class.
            Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[] retVal = ((WebUIServices)(this)).EndGetAllReportedAppointmentsForCurrentUser(result);
            // The returned array becomes e.Results in
            // OnGetAllReportedAppointmentsForCurrentUserCompleted, with the appointment array as
            // its single element. An empty or null array from the service is carried through
            // unchanged.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this SendOrPostCallback through the AsyncOperation it created when the
        /// Async method was called. It therefore runs on the synchronization context that was
        /// current at that call, not on the I/O thread that finished the request.
        /// </summary>
        private void OnGetAllReportedAppointmentsForCurrentUserCompleted(object state)
        {
            // With no subscriber, the result and any Error are discarded here without being
            // thrown. A caller that needs the outcome must attach a handler before starting the
            // call.
            if ((this.GetAllReportedAppointmentsForCurrentUserCompleted != null))
            {
                // The state object carries the Results array returned by OnEnd, any exception
                // raised by the Begin or End step, the Cancelled flag and the caller's userState.
                // All four are copied into the event args below.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllReportedAppointmentsForCurrentUserCompleted(this, new GetAllReportedAppointmentsForCurrentUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Handlers of several overlapping calls therefore cannot tell
        /// them apart by UserState.
        /// </summary>
        public void GetAllReportedAppointmentsForCurrentUserAsync()
        {
            this.GetAllReportedAppointmentsForCurrentUserAsync(null);
        }
        
        /// <summary>
        /// Each delegate is created on first use and kept in a field of this client instance, so
        /// later calls reuse the same delegate objects. All three must be set before InvokeAsync,
        /// which takes them as arguments.
        /// </summary>
        public void GetAllReportedAppointmentsForCurrentUserAsync(object userState)
        {
            if ((this.onBeginGetAllReportedAppointmentsForCurrentUserDelegate == null))
            {
                this.onBeginGetAllReportedAppointmentsForCurrentUserDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetAllReportedAppointmentsForCurrentUser);
            }
            if ((this.onEndGetAllReportedAppointmentsForCurrentUserDelegate == null))
            {
                this.onEndGetAllReportedAppointmentsForCurrentUserDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetAllReportedAppointmentsForCurrentUser);
            }
            if ((this.onGetAllReportedAppointmentsForCurrentUserCompletedDelegate == null))
            {
                this.onGetAllReportedAppointmentsForCurrentUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllReportedAppointmentsForCurrentUserCompleted);
            }
            // This operation sends no arguments, so null is passed as inValues. The userState
            // passes through InvokeAsync untouched and reappears as UserState in the completed
            // event.
            base.InvokeAsync(this.onBeginGetAllReportedAppointmentsForCurrentUserDelegate, null, this.onEndGetAllReportedAppointmentsForCurrentUserDelegate, this.onGetAllReportedAppointmentsForCurrentUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Marked Advanced so editors hide it from default member lists. As an explicit interface
        /// member it can be called only through a WebUIServices reference, and it forwards the id,
        /// callback and state to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetReportedAppointment(System.Guid extAppointmentId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetReportedAppointment(extAppointmentId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns whatever the channel's End call produces. Any fault from the service surfaces
        /// here as an exception rather than as a return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.ReportedAppointment WebUIServices.EndGetReportedAppointment(System.IAsyncResult result)
        {
            return base.Channel.EndGetReportedAppointment(result);
        }
        
        /// <summary>
        /// Matches the BeginOperationDelegate signature expected by InvokeAsync.
        /// VerifyCallbackEvents runs before the channel is touched, and every OnBegin method in
        /// this class follows the same order.
        /// </summary>
        private System.IAsyncResult OnBeginGetReportedAppointment(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // Unboxes the id that GetReportedAppointmentAsync placed at index 0. Because that
            // method's parameter is typed Guid, the element is always a boxed Guid and this cast
            // cannot fail for calls made through it.
            System.Guid extAppointmentId = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginGetReportedAppointment(extAppointmentId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single appointment in a one-element array so that the completed handler
        /// receives it through e.Results.
        /// </summary>
        private object[] OnEndGetReportedAppointment(System.IAsyncResult result)
        {
            Ixrazo.Control.Interface.MILAVIK.ReportedAppointment retVal = ((WebUIServices)(this)).EndGetReportedAppointment(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReportedAppointmentCompleted(object state)
        {
            if ((this.GetReportedAppointmentCompleted != null))
            {
                // The cast relies on InvokeAsync having been given
                // OnGetReportedAppointmentCompleted as its completion callback. That is the only
                // place this method is wired up.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the void operations further down, this passes e.Results to a dedicated
                // event-args type, so handlers can read the fetched appointment.
                this.GetReportedAppointmentCompleted(this, new GetReportedAppointmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates with a null userState, giving the same round trip but an event whose UserState
        /// is null.
        /// </summary>
        public void GetReportedAppointmentAsync(System.Guid extAppointmentId)
        {
            this.GetReportedAppointmentAsync(extAppointmentId, null);
        }
        
        /// <summary>
        /// Example: GetReportedAppointmentAsync(id, token) builds inValues = { id }.
        /// OnBeginGetReportedAppointment reads id back from index 0, OnEndGetReportedAppointment
        /// returns { appointment }, and GetReportedAppointmentCompleted fires with that array as
        /// Results and token as UserState.
        /// </summary>
        public void GetReportedAppointmentAsync(System.Guid extAppointmentId, object userState)
        {
            if ((this.onBeginGetReportedAppointmentDelegate == null))
            {
                this.onBeginGetReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetReportedAppointment);
            }
            if ((this.onEndGetReportedAppointmentDelegate == null))
            {
                this.onEndGetReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetReportedAppointment);
            }
            if ((this.onGetReportedAppointmentCompletedDelegate == null))
            {
                this.onGetReportedAppointmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportedAppointmentCompleted);
            }
            // The Guid is boxed into position 0 here. That index must stay in step with the one
            // read in OnBeginGetReportedAppointment, or the unboxing there throws.
            base.InvokeAsync(this.onBeginGetReportedAppointmentDelegate, new object[] {
                        extAppointmentId}, this.onEndGetReportedAppointmentDelegate, this.onGetReportedAppointmentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the whole appointment object to the channel, along with the callback and state
        /// that InvokeAsync supplied.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginCreateNewReportedAppointment(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extNewAppointment, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCreateNewReportedAppointment(extNewAppointment, callback, asyncState);
        }
        
        /// <summary>
        /// There is no return value, so success is signalled only by End returning without an
        /// exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndCreateNewReportedAppointment(System.IAsyncResult result)
        {
            base.Channel.EndCreateNewReportedAppointment(result);
        }
        
        /// <summary>
        /// The cast throws InvalidCastException for an element of another type. A null element
        /// passes the cast and is handed to the channel as null.
        /// </summary>
        private System.IAsyncResult OnBeginCreateNewReportedAppointment(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // Reads index 0 of the one-element array built by CreateNewReportedAppointmentAsync.
            Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extNewAppointment = ((Ixrazo.Control.Interface.MILAVIK.ReportedAppointment)(inValues[0]));
            return ((WebUIServices)(this)).BeginCreateNewReportedAppointment(extNewAppointment, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because a void operation has no results.
        /// OnCreateNewReportedAppointmentCompleted never reads e.Results, so nothing depends on an
        /// array here.
        /// </summary>
        private object[] OnEndCreateNewReportedAppointment(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndCreateNewReportedAppointment(result);
            return null;
        }
        
        private void OnCreateNewReportedAppointmentCompleted(object state)
        {
            if ((this.CreateNewReportedAppointmentCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs, so handlers see only Error, Cancelled and
                // UserState. A null Error is the only sign that the appointment was accepted.
                this.CreateNewReportedAppointmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates with a null userState.
        /// </summary>
        public void CreateNewReportedAppointmentAsync(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extNewAppointment)
        {
            this.CreateNewReportedAppointmentAsync(extNewAppointment, null);
        }
        
        /// <summary>
        /// Has its own three delegate fields, separate from those of every other operation. This
        /// keeps each completion routed only to CreateNewReportedAppointmentCompleted.
        /// </summary>
        public void CreateNewReportedAppointmentAsync(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extNewAppointment, object userState)
        {
            if ((this.onBeginCreateNewReportedAppointmentDelegate == null))
            {
                this.onBeginCreateNewReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginCreateNewReportedAppointment);
            }
            if ((this.onEndCreateNewReportedAppointmentDelegate == null))
            {
                this.onEndCreateNewReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndCreateNewReportedAppointment);
            }
            if ((this.onCreateNewReportedAppointmentCompletedDelegate == null))
            {
                this.onCreateNewReportedAppointmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateNewReportedAppointmentCompleted);
            }
            // The appointment is placed at index 0, where OnBeginCreateNewReportedAppointment
            // expects it.
            base.InvokeAsync(this.onBeginCreateNewReportedAppointmentDelegate, new object[] {
                        extNewAppointment}, this.onEndCreateNewReportedAppointmentDelegate, this.onCreateNewReportedAppointmentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the changed appointment to the channel's update operation, together with the
        /// callback and state from InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateReportedAppointment(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extAppointment, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateReportedAppointment(extAppointment, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateReportedAppointment(System.IAsyncResult result)
        {
            base.Channel.EndUpdateReportedAppointment(result);
        }
        
        /// <summary>
        /// Same shape as OnBeginCreateNewReportedAppointment. The only difference is which channel
        /// operation receives the appointment.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateReportedAppointment(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            // Reads the appointment from index 0 of the array built by
            // UpdateReportedAppointmentAsync. A null element is passed on as null.
            Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extAppointment = ((Ixrazo.Control.Interface.MILAVIK.ReportedAppointment)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateReportedAppointment(extAppointment, callback, asyncState);
        }
        
        /// <summary>
        /// A fault thrown by EndUpdateReportedAppointment propagates out of this method and reaches
        /// UpdateReportedAppointmentCompleted as e.Error.
        /// </summary>
        private object[] OnEndUpdateReportedAppointment(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndUpdateReportedAppointment(result);
            return null;
        }
        
        private void OnUpdateReportedAppointmentCompleted(object state)
        {
            if ((this.UpdateReportedAppointmentCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers get no data back from an update, only Error, Cancelled and UserState.
                this.UpdateReportedAppointmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateReportedAppointmentAsync(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extAppointment)
        {
            this.UpdateReportedAppointmentAsync(extAppointment, null);
        }
        
        /// <summary>
        /// Lazily creates the update delegates, then starts the call with the appointment as the
        /// single input value.
        /// </summary>
        public void UpdateReportedAppointmentAsync(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extAppointment, object userState)
        {
            if ((this.onBeginUpdateReportedAppointmentDelegate == null))
            {
                this.onBeginUpdateReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateReportedAppointment);
            }
            if ((this.onEndUpdateReportedAppointmentDelegate == null))
            {
                this.onEndUpdateReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateReportedAppointment);
            }
            if ((this.onUpdateReportedAppointmentCompletedDelegate == null))
            {
                this.onUpdateReportedAppointmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateReportedAppointmentCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateReportedAppointmentDelegate, new object[] {
                        extAppointment}, this.onEndUpdateReportedAppointmentDelegate, this.onUpdateReportedAppointmentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends only the id, not an appointment object, to the channel's delete operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteReportedAppointment(System.Guid extAppointmentId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteReportedAppointment(extAppointmentId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndDeleteReportedAppointment(System.IAsyncResult result)
        {
            base.Channel.EndDeleteReportedAppointment(result);
        }
        
        /// <summary>
        /// Unboxes the Guid at index 0, as in OnBeginGetReportedAppointment. The id always comes
        /// from the typed parameter of DeleteReportedAppointmentAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteReportedAppointment(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            System.Guid extAppointmentId = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginDeleteReportedAppointment(extAppointmentId, callback, asyncState);
        }
        
        /// <summary>
        /// A void operation, so null is returned and the completed event reports only whether an
        /// error occurred.
        /// </summary>
        private object[] OnEndDeleteReportedAppointment(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndDeleteReportedAppointment(result);
            return null;
        }
        
        private void OnDeleteReportedAppointmentCompleted(object state)
        {
            if ((this.DeleteReportedAppointmentCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers learn whether the delete succeeded only through e.Error being null.
                this.DeleteReportedAppointmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteReportedAppointmentAsync(System.Guid extAppointmentId)
        {
            this.DeleteReportedAppointmentAsync(extAppointmentId, null);
        }
        
        /// <summary>
        /// Builds a one-element array holding the boxed id and starts the delete through
        /// InvokeAsync.
        /// </summary>
        public void DeleteReportedAppointmentAsync(System.Guid extAppointmentId, object userState)
        {
            if ((this.onBeginDeleteReportedAppointmentDelegate == null))
            {
                this.onBeginDeleteReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteReportedAppointment);
            }
            if ((this.onEndDeleteReportedAppointmentDelegate == null))
            {
                this.onEndDeleteReportedAppointmentDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteReportedAppointment);
            }
            if ((this.onDeleteReportedAppointmentCompletedDelegate == null))
            {
                this.onDeleteReportedAppointmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteReportedAppointmentCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteReportedAppointmentDelegate, new object[] {
                        extAppointmentId}, this.onEndDeleteReportedAppointmentDelegate, this.onDeleteReportedAppointmentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The request carries no data of its own beyond the callback and state. Whatever is stored
        /// is decided entirely on the service side.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateReportedAppointmentUserNoticeDateGMT(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateReportedAppointmentUserNoticeDateGMT(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateReportedAppointmentUserNoticeDateGMT(System.IAsyncResult result)
        {
            base.Channel.EndUpdateReportedAppointmentUserNoticeDateGMT(result);
        }
        
        /// <summary>
        /// The inValues array is null for this operation, as passed by
        /// UpdateReportedAppointmentUserNoticeDateGMTAsync, so nothing is read from it.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateReportedAppointmentUserNoticeDateGMT(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginUpdateReportedAppointmentUserNoticeDateGMT(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is nothing to report besides success or the exception raised
        /// by End.
        /// </summary>
        private object[] OnEndUpdateReportedAppointmentUserNoticeDateGMT(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndUpdateReportedAppointmentUserNoticeDateGMT(result);
            return null;
        }
        
        private void OnUpdateReportedAppointmentUserNoticeDateGMTCompleted(object state)
        {
            if ((this.UpdateReportedAppointmentUserNoticeDateGMTCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Raises the event with Error, Cancelled and UserState only.
                this.UpdateReportedAppointmentUserNoticeDateGMTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateReportedAppointmentUserNoticeDateGMTAsync()
        {
            this.UpdateReportedAppointmentUserNoticeDateGMTAsync(null);
        }
        
        /// <summary>
        /// Follows the same lazy-delegate pattern, with its own three fields.
        /// </summary>
        public void UpdateReportedAppointmentUserNoticeDateGMTAsync(object userState)
        {
            if ((this.onBeginUpdateReportedAppointmentUserNoticeDateGMTDelegate == null))
            {
                this.onBeginUpdateReportedAppointmentUserNoticeDateGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateReportedAppointmentUserNoticeDateGMT);
            }
            if ((this.onEndUpdateReportedAppointmentUserNoticeDateGMTDelegate == null))
            {
                this.onEndUpdateReportedAppointmentUserNoticeDateGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateReportedAppointmentUserNoticeDateGMT);
            }
            if ((this.onUpdateReportedAppointmentUserNoticeDateGMTCompletedDelegate == null))
            {
                this.onUpdateReportedAppointmentUserNoticeDateGMTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateReportedAppointmentUserNoticeDateGMTCompleted);
            }
            // Passing null for inValues matches the OnBegin method, which reads nothing from it.
            // Adding a parameter would require building the array here and unpacking it there in
            // the same order.
            base.InvokeAsync(this.onBeginUpdateReportedAppointmentUserNoticeDateGMTDelegate, null, this.onEndUpdateReportedAppointmentUserNoticeDateGMTDelegate, this.onUpdateReportedAppointmentUserNoticeDateGMTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Another argument-free operation. Only the callback and state reach the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateNewFunctionUserNoticeTimeGMT(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateNewFunctionUserNoticeTimeGMT(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateNewFunctionUserNoticeTimeGMT(System.IAsyncResult result)
        {
            base.Channel.EndUpdateNewFunctionUserNoticeTimeGMT(result);
        }
        
        /// <summary>
        /// Ignores inValues, which is null, and starts the channel call after VerifyCallbackEvents.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateNewFunctionUserNoticeTimeGMT(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginUpdateNewFunctionUserNoticeTimeGMT(callback, asyncState);
        }
        
        /// <summary>
        /// Calls End to complete the exchange and surface any fault, then returns null as no result
        /// exists.
        /// </summary>
        private object[] OnEndUpdateNewFunctionUserNoticeTimeGMT(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndUpdateNewFunctionUserNoticeTimeGMT(result);
            return null;
        }
        
        private void OnUpdateNewFunctionUserNoticeTimeGMTCompleted(object state)
        {
            if ((this.UpdateNewFunctionUserNoticeTimeGMTCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive only Error, Cancelled and UserState.
                this.UpdateNewFunctionUserNoticeTimeGMTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateNewFunctionUserNoticeTimeGMTAsync()
        {
            this.UpdateNewFunctionUserNoticeTimeGMTAsync(null);
        }
        
        /// <summary>
        /// Creates the three delegates for this operation on first use, then starts it with no
        /// input values.
        /// </summary>
        public void UpdateNewFunctionUserNoticeTimeGMTAsync(object userState)
        {
            if ((this.onBeginUpdateNewFunctionUserNoticeTimeGMTDelegate == null))
            {
                this.onBeginUpdateNewFunctionUserNoticeTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateNewFunctionUserNoticeTimeGMT);
            }
            if ((this.onEndUpdateNewFunctionUserNoticeTimeGMTDelegate == null))
            {
                this.onEndUpdateNewFunctionUserNoticeTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateNewFunctionUserNoticeTimeGMT);
            }
            if ((this.onUpdateNewFunctionUserNoticeTimeGMTCompletedDelegate == null))
            {
                this.onUpdateNewFunctionUserNoticeTimeGMTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateNewFunctionUserNoticeTimeGMTCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateNewFunctionUserNoticeTimeGMTDelegate, null, this.onEndUpdateNewFunctionUserNoticeTimeGMTDelegate, this.onUpdateNewFunctionUserNoticeTimeGMTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// An argument-free operation, forwarded to the channel unchanged like the other
        /// notice-time calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdatUserHelpViewedLastTimeGMT(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdatUserHelpViewedLastTimeGMT(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdatUserHelpViewedLastTimeGMT(System.IAsyncResult result)
        {
            base.Channel.EndUpdatUserHelpViewedLastTimeGMT(result);
        }
        
        /// <summary>
        /// Ignores the null inValues and starts the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginUpdatUserHelpViewedLastTimeGMT(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginUpdatUserHelpViewedLastTimeGMT(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null. Any exception from End becomes the Error of the completed event.
        /// </summary>
        private object[] OnEndUpdatUserHelpViewedLastTimeGMT(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndUpdatUserHelpViewedLastTimeGMT(result);
            return null;
        }
        
        private void OnUpdatUserHelpViewedLastTimeGMTCompleted(object state)
        {
            if ((this.UpdatUserHelpViewedLastTimeGMTCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Raises the event without results, matching the void contract operation.
                this.UpdatUserHelpViewedLastTimeGMTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdatUserHelpViewedLastTimeGMTAsync()
        {
            this.UpdatUserHelpViewedLastTimeGMTAsync(null);
        }
        
        /// <summary>
        /// Creates its delegates once, then starts the call with a null input array.
        /// </summary>
        public void UpdatUserHelpViewedLastTimeGMTAsync(object userState)
        {
            if ((this.onBeginUpdatUserHelpViewedLastTimeGMTDelegate == null))
            {
                this.onBeginUpdatUserHelpViewedLastTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdatUserHelpViewedLastTimeGMT);
            }
            if ((this.onEndUpdatUserHelpViewedLastTimeGMTDelegate == null))
            {
                this.onEndUpdatUserHelpViewedLastTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdatUserHelpViewedLastTimeGMT);
            }
            if ((this.onUpdatUserHelpViewedLastTimeGMTCompletedDelegate == null))
            {
                this.onUpdatUserHelpViewedLastTimeGMTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatUserHelpViewedLastTimeGMTCompleted);
            }
            base.InvokeAsync(this.onBeginUpdatUserHelpViewedLastTimeGMTDelegate, null, this.onEndUpdatUserHelpViewedLastTimeGMTDelegate, this.onUpdatUserHelpViewedLastTimeGMTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Carries no payload, so the request is only the operation itself plus callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginSetNewWebNotificationNoticeConfirmationTimeGMT(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetNewWebNotificationNoticeConfirmationTimeGMT(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndSetNewWebNotificationNoticeConfirmationTimeGMT(System.IAsyncResult result)
        {
            base.Channel.EndSetNewWebNotificationNoticeConfirmationTimeGMT(result);
        }
        
        /// <summary>
        /// Like the other argument-free OnBegin methods, this reads nothing from inValues.
        /// </summary>
        private System.IAsyncResult OnBeginSetNewWebNotificationNoticeConfirmationTimeGMT(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginSetNewWebNotificationNoticeConfirmationTimeGMT(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call through End and returns null, since the operation is void.
        /// </summary>
        private object[] OnEndSetNewWebNotificationNoticeConfirmationTimeGMT(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndSetNewWebNotificationNoticeConfirmationTimeGMT(result);
            return null;
        }
        
        private void OnSetNewWebNotificationNoticeConfirmationTimeGMTCompleted(object state)
        {
            if ((this.SetNewWebNotificationNoticeConfirmationTimeGMTCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Success is indicated only by e.Error being null.
                this.SetNewWebNotificationNoticeConfirmationTimeGMTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetNewWebNotificationNoticeConfirmationTimeGMTAsync()
        {
            this.SetNewWebNotificationNoticeConfirmationTimeGMTAsync(null);
        }
        
        /// <summary>
        /// Creates its delegates on first use and starts the call with no input values.
        /// </summary>
        public void SetNewWebNotificationNoticeConfirmationTimeGMTAsync(object userState)
        {
            if ((this.onBeginSetNewWebNotificationNoticeConfirmationTimeGMTDelegate == null))
            {
                this.onBeginSetNewWebNotificationNoticeConfirmationTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginSetNewWebNotificationNoticeConfirmationTimeGMT);
            }
            if ((this.onEndSetNewWebNotificationNoticeConfirmationTimeGMTDelegate == null))
            {
                this.onEndSetNewWebNotificationNoticeConfirmationTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndSetNewWebNotificationNoticeConfirmationTimeGMT);
            }
            if ((this.onSetNewWebNotificationNoticeConfirmationTimeGMTCompletedDelegate == null))
            {
                this.onSetNewWebNotificationNoticeConfirmationTimeGMTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetNewWebNotificationNoticeConfirmationTimeGMTCompleted);
            }
            base.InvokeAsync(this.onBeginSetNewWebNotificationNoticeConfirmationTimeGMTDelegate, null, this.onEndSetNewWebNotificationNoticeConfirmationTimeGMTDelegate, this.onSetNewWebNotificationNoticeConfirmationTimeGMTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only operation in this part that takes two values. Both are passed to the channel in
        /// the order of active flag, then email.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginChangeNewsletterSettings(bool extNewsletterActive, string extNewsletterEmail, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginChangeNewsletterSettings(extNewsletterActive, extNewsletterEmail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndChangeNewsletterSettings(System.IAsyncResult result)
        {
            base.Channel.EndChangeNewsletterSettings(result);
        }
        
        /// <summary>
        /// Expects the bool at index 0 and the string at index 1. Swapping them would throw
        /// InvalidCastException when the bool is unboxed.
        /// </summary>
        private System.IAsyncResult OnBeginChangeNewsletterSettings(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            this.VerifyCallbackEvents();
            bool extNewsletterActive = ((bool)(inValues[0]));
            // The string cast accepts null, so a null email is sent to the service as null.
            string extNewsletterEmail = ((string)(inValues[1]));
            return ((WebUIServices)(this)).BeginChangeNewsletterSettings(extNewsletterActive, extNewsletterEmail, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the settings change has no result. A rejection shows up only as the
        /// Error of the completed event.
        /// </summary>
        private object[] OnEndChangeNewsletterSettings(System.IAsyncResult result)
        {
            ((WebUIServices)(this)).EndChangeNewsletterSettings(result);
            return null;
        }
        
        private void OnChangeNewsletterSettingsCompleted(object state)
        {
            if ((this.ChangeNewsletterSettingsCompleted != null))
            {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers see only Error, Cancelled and UserState. No confirmed settings are
                // returned.
                this.ChangeNewsletterSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards both values with a null userState to the overload that builds the two-element
        /// input array, so the completed event's UserState is null.
        /// </summary>
        public void ChangeNewsletterSettingsAsync(bool extNewsletterActive, string extNewsletterEmail)
        {
            this.ChangeNewsletterSettingsAsync(extNewsletterActive, extNewsletterEmail, null);
        }
    }
}
