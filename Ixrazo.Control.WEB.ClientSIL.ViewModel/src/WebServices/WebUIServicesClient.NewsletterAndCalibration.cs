/*
 * Wraps service operations in the event-based asynchronous pattern on top of Begin/End channel
 * calls, covering newsletter settings, newsletter reminders, ride export, engine counter
 * calibration, fuel tank volume and accounting receipt reads. Each operation follows the same
 * chain: a public ...Async method caches three delegates and hands them to ClientBase.InvokeAsync
 * together with the arguments boxed into an object array. InvokeAsync then calls the private
 * OnBegin handler, which unboxes the arguments by position and starts the call through the
 * explicit interface Begin method, which forwards to the channel. When the reply arrives, the
 * OnEnd handler finishes the call and packs any result into an object array, and the OnCompleted
 * handler turns that into the public Completed event. The object array order written in each
 * ...Async method must match the indices read back in the matching OnBegin handler.
 */
#pragma warning disable 1591

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        /// <summary>
        /// Starts the newsletter settings change without blocking the caller. The outcome is
        /// reported only through the completion callback cached below, never as a return value.
        /// </summary>
        public void ChangeNewsletterSettingsAsync(bool extNewsletterActive, string extNewsletterEmail, object userState) {
            // Each of the three delegate fields is created on first use and reused on later calls,
            // so repeated invocations allocate no new delegates.
            if ((this.onBeginChangeNewsletterSettingsDelegate == null)) {
                this.onBeginChangeNewsletterSettingsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginChangeNewsletterSettings);
            }
            if ((this.onEndChangeNewsletterSettingsDelegate == null)) {
                this.onEndChangeNewsletterSettingsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndChangeNewsletterSettings);
            }
            if ((this.onChangeNewsletterSettingsCompletedDelegate == null)) {
                this.onChangeNewsletterSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeNewsletterSettingsCompleted);
            }
            // InvokeAsync takes the begin delegate, the argument array, the end delegate, the
            // completion callback and the caller's userState, in that order. Here the array holds
            // the bool at index 0 and the email string at index 1, and the begin handler must read
            // them back at the same positions.
            base.InvokeAsync(this.onBeginChangeNewsletterSettingsDelegate, new object[] {
                        extNewsletterActive,
                        extNewsletterEmail}, this.onEndChangeNewsletterSettingsDelegate, this.onChangeNewsletterSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation that forwards the KML export request straight to the
        /// channel proxy. The Advanced browsable state keeps it out of ordinary completion lists,
        /// steering callers toward the event-based ...Async method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, System.AsyncCallback callback, object asyncState) {
            // The channel returns the pending IAsyncResult at once. The supplied callback runs
            // when the reply arrives, and InvokeAsync relies on it to trigger the end handler.
            return base.Channel.BeginPrepareRidesBookRideDetailDataOnExternalWEBasKML(extDeviceId, extRideDataBegin, extRideDataEnd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.IAsyncResult result) {
            // A fault or communication failure from the service surfaces as an exception thrown
            // here. InvokeAsync catches it and reports it as the Error of the completed event
            // instead of letting it escape.
            return base.Channel.EndPrepareRidesBookRideDetailDataOnExternalWEBasKML(result);
        }
        
        /// <summary>
        /// Begin handler invoked by InvokeAsync with the array built in the public ...Async method.
        /// Its parameters are fixed by BeginOperationDelegate, so every argument arrives as an
        /// object.
        /// </summary>
        private System.IAsyncResult OnBeginPrepareRidesBookRideDetailDataOnExternalWEBasKML(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before every Begin call in this file, so whatever it checks happens once per
            // invocation, before any request reaches the channel.
            this.VerifyCallbackEvents();
            // Unboxing must name the exact boxed type. A boxed Guid casts back cleanly, but any
            // other value at index 0 would throw InvalidCastException before the request is sent.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // Index 1 is the range start and index 2 the range end, matching the order in which
            // the ...Async method packs them.
            System.DateTime extRideDataBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extRideDataEnd = ((System.DateTime)(inValues[2]));
            // The Begin method is an explicit interface implementation, so it can only be reached
            // after casting this to the interface type.
            return ((WebUIServices)(this)).BeginPrepareRidesBookRideDetailDataOnExternalWEBasKML(extDeviceId, extRideDataBegin, extRideDataEnd, callback, asyncState);
        }
        
        /// <summary>
        /// End handler called once the channel signals completion. Its returned array becomes the
        /// Results of the completion event args.
        /// </summary>
        private object[] OnEndPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.IAsyncResult result) {
            // Blocks only if the call has not finished yet; when reached through the callback the
            // reply is already there.
            string extRidesBookExportData = ((WebUIServices)(this)).EndPrepareRidesBookRideDetailDataOnExternalWEBasKML(result);
            // The single string is wrapped as element 0, so the typed event args must read the
            // exported text from Results[0].
            return new object[] {
                    extRidesBookExportData};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts as a SendOrPostCallback; state carries the
        /// outcome of the whole call.
        /// </summary>
        private void OnPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted(object state) {
            // With no subscriber the outcome is dropped, including any Error, so callers must
            // subscribe before invoking if they care about failures.
            if ((this.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by
                // ClientBase, which is why the direct cast is used.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the raw Results array together with Error, Cancelled and UserState into
                // the typed args, which expose the string to subscribers.
                this.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted(this, new PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Completed handlers then cannot tell
        /// overlapping calls of this operation apart by their state.
        /// </summary>
        public void PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd) {
            this.PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(extDeviceId, extRideDataBegin, extRideDataEnd, null);
        }
        
        /// <summary>
        /// Main entry for the export. The userState passed here comes back unchanged in the
        /// Completed event args, so concurrent requests can be matched to their replies.
        /// </summary>
        public void PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, object userState) {
            if ((this.onBeginPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate == null)) {
                this.onBeginPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginPrepareRidesBookRideDetailDataOnExternalWEBasKML);
            }
            if ((this.onEndPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate == null)) {
                this.onEndPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndPrepareRidesBookRideDetailDataOnExternalWEBasKML);
            }
            if ((this.onPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedDelegate == null)) {
                this.onPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted);
            }
            // Packs the device id at index 0, the start time at index 1 and the end time at index
            // 2. Guid and DateTime are value types and are boxed into the array.
            base.InvokeAsync(this.onBeginPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate, new object[] {
                        extDeviceId,
                        extRideDataBegin,
                        extRideDataEnd}, this.onEndPrepareRidesBookRideDetailDataOnExternalWEBasKMLDelegate, this.onPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a device id and four float calibration values to the channel in declared order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginUpdateDeviceEngineCounterCalibration_4ECInputs(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDeviceEngineCounterCalibration_4ECInputs(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, callback, asyncState);
        }

        /// <summary>
        /// A void operation, so the End method only finishes the call and rethrows any service
        /// fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndUpdateDeviceEngineCounterCalibration_4ECInputs(System.IAsyncResult result) {
            base.Channel.EndUpdateDeviceEngineCounterCalibration_4ECInputs(result);
        }
        
        /// <summary>
        /// Unpacks five values from the array. Index 0 is the device id and indices 1 to 4 hold
        /// counters 2 to 5; for example, inValues[3] becomes extEngineCounter4Calibration.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDeviceEngineCounterCalibration_4ECInputs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // A boxed double or int at this index would throw InvalidCastException, because
            // unboxing does not convert numeric types. The packing in the ...Async method supplies
            // float parameters, so the types line up.
            float extEngineCounter2Calibration = ((float)(inValues[1]));
            float extEngineCounter3Calibration = ((float)(inValues[2]));
            float extEngineCounter4Calibration = ((float)(inValues[3]));
            float extEngineCounter5Calibration = ((float)(inValues[4]));
            return ((WebUIServices)(this)).BeginUpdateDeviceEngineCounterCalibration_4ECInputs(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, callback, asyncState);
        }
        
        /// <summary>
        /// Still calls End so that the call completes and any fault is raised for InvokeAsync to
        /// capture. It returns null because the operation has no results.
        /// </summary>
        private object[] OnEndUpdateDeviceEngineCounterCalibration_4ECInputs(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDeviceEngineCounterCalibration_4ECInputs(result);
            return null;
        }
        
        /// <summary>
        /// Void operations raise plain AsyncCompletedEventArgs, which carry only Error, Cancelled
        /// and UserState and no result.
        /// </summary>
        private void OnUpdateDeviceEngineCounterCalibration_4ECInputsCompleted(object state) {
            if ((this.UpdateDeviceEngineCounterCalibration_4ECInputsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDeviceEngineCounterCalibration_4ECInputsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState that delegates to the full form with null.
        /// </summary>
        public void UpdateDeviceEngineCounterCalibration_4ECInputsAsync(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration) {
            this.UpdateDeviceEngineCounterCalibration_4ECInputsAsync(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, null);
        }
        
        /// <summary>
        /// Same delegate caching and InvokeAsync flow as the other operations, using the
        /// four-counter handler set.
        /// </summary>
        public void UpdateDeviceEngineCounterCalibration_4ECInputsAsync(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, object userState) {
            if ((this.onBeginUpdateDeviceEngineCounterCalibration_4ECInputsDelegate == null)) {
                this.onBeginUpdateDeviceEngineCounterCalibration_4ECInputsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDeviceEngineCounterCalibration_4ECInputs);
            }
            if ((this.onEndUpdateDeviceEngineCounterCalibration_4ECInputsDelegate == null)) {
                this.onEndUpdateDeviceEngineCounterCalibration_4ECInputsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDeviceEngineCounterCalibration_4ECInputs);
            }
            if ((this.onUpdateDeviceEngineCounterCalibration_4ECInputsCompletedDelegate == null)) {
                this.onUpdateDeviceEngineCounterCalibration_4ECInputsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeviceEngineCounterCalibration_4ECInputsCompleted);
            }
            // Array order is device id, then counters 2, 3, 4 and 5. It must stay aligned with
            // indices 0 to 4 in the begin handler above.
            base.InvokeAsync(this.onBeginUpdateDeviceEngineCounterCalibration_4ECInputsDelegate, new object[] {
                        extDeviceId,
                        extEngineCounter2Calibration,
                        extEngineCounter3Calibration,
                        extEngineCounter4Calibration,
                        extEngineCounter5Calibration}, this.onEndUpdateDeviceEngineCounterCalibration_4ECInputsDelegate, this.onUpdateDeviceEngineCounterCalibration_4ECInputsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Variant of the calibration update that adds a sixth counter value. It is a separate
        /// service operation with its own Begin and End methods, not an overload of the
        /// four-counter call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginUpdateDeviceEngineCounterCalibration_5ECInputs(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDeviceEngineCounterCalibration_5ECInputs(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, extEngineCounter6Calibration, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndUpdateDeviceEngineCounterCalibration_5ECInputs(System.IAsyncResult result) {
            base.Channel.EndUpdateDeviceEngineCounterCalibration_5ECInputs(result);
        }
        
        /// <summary>
        /// Reads six positions; counter N sits at index N minus 1, so extEngineCounter6Calibration
        /// comes from inValues[5].
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDeviceEngineCounterCalibration_5ECInputs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            float extEngineCounter2Calibration = ((float)(inValues[1]));
            float extEngineCounter3Calibration = ((float)(inValues[2]));
            float extEngineCounter4Calibration = ((float)(inValues[3]));
            float extEngineCounter5Calibration = ((float)(inValues[4]));
            float extEngineCounter6Calibration = ((float)(inValues[5]));
            return ((WebUIServices)(this)).BeginUpdateDeviceEngineCounterCalibration_5ECInputs(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, extEngineCounter6Calibration, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the five-counter call for its exceptions only and reports no results.
        /// </summary>
        private object[] OnEndUpdateDeviceEngineCounterCalibration_5ECInputs(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDeviceEngineCounterCalibration_5ECInputs(result);
            return null;
        }
        
        /// <summary>
        /// Skips event creation entirely when nobody listens to the five-counter completion.
        /// </summary>
        private void OnUpdateDeviceEngineCounterCalibration_5ECInputsCompleted(object state) {
            if ((this.UpdateDeviceEngineCounterCalibration_5ECInputsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDeviceEngineCounterCalibration_5ECInputsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState through to the full overload.
        /// </summary>
        public void UpdateDeviceEngineCounterCalibration_5ECInputsAsync(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration) {
            this.UpdateDeviceEngineCounterCalibration_5ECInputsAsync(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, extEngineCounter6Calibration, null);
        }
        
        /// <summary>
        /// Uses its own cached delegate trio, separate from the four-counter fields, so the two
        /// variants never share callbacks.
        /// </summary>
        public void UpdateDeviceEngineCounterCalibration_5ECInputsAsync(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration, object userState) {
            if ((this.onBeginUpdateDeviceEngineCounterCalibration_5ECInputsDelegate == null)) {
                this.onBeginUpdateDeviceEngineCounterCalibration_5ECInputsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDeviceEngineCounterCalibration_5ECInputs);
            }
            if ((this.onEndUpdateDeviceEngineCounterCalibration_5ECInputsDelegate == null)) {
                this.onEndUpdateDeviceEngineCounterCalibration_5ECInputsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDeviceEngineCounterCalibration_5ECInputs);
            }
            if ((this.onUpdateDeviceEngineCounterCalibration_5ECInputsCompletedDelegate == null)) {
                this.onUpdateDeviceEngineCounterCalibration_5ECInputsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeviceEngineCounterCalibration_5ECInputsCompleted);
            }
            // Six entries in total; adding or reordering a counter here requires the same change
            // in the begin handler's indices.
            base.InvokeAsync(this.onBeginUpdateDeviceEngineCounterCalibration_5ECInputsDelegate, new object[] {
                        extDeviceId,
                        extEngineCounter2Calibration,
                        extEngineCounter3Calibration,
                        extEngineCounter4Calibration,
                        extEngineCounter5Calibration,
                        extEngineCounter6Calibration}, this.onEndUpdateDeviceEngineCounterCalibration_5ECInputsDelegate, this.onUpdateDeviceEngineCounterCalibration_5ECInputsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no request arguments, only the callback and async state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginPostponeUserNewsletterSettingsReminder(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPostponeUserNewsletterSettingsReminder(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndPostponeUserNewsletterSettingsReminder(System.IAsyncResult result) {
            base.Channel.EndPostponeUserNewsletterSettingsReminder(result);
        }
        
        /// <summary>
        /// inValues is ignored here; the ...Async method passes null for it because there is
        /// nothing to unpack.
        /// </summary>
        private System.IAsyncResult OnBeginPostponeUserNewsletterSettingsReminder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginPostponeUserNewsletterSettingsReminder(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null since the postpone operation yields no data.
        /// </summary>
        private object[] OnEndPostponeUserNewsletterSettingsReminder(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndPostponeUserNewsletterSettingsReminder(result);
            return null;
        }
        
        /// <summary>
        /// Forwards only Error, Cancelled and UserState to subscribers.
        /// </summary>
        private void OnPostponeUserNewsletterSettingsReminderCompleted(object state) {
            if ((this.PostponeUserNewsletterSettingsReminderCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.PostponeUserNewsletterSettingsReminderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless overload that supplies a null userState.
        /// </summary>
        public void PostponeUserNewsletterSettingsReminderAsync() {
            this.PostponeUserNewsletterSettingsReminderAsync(null);
        }
        
        /// <summary>
        /// Lazily builds and stores the postpone delegates, then starts the call.
        /// </summary>
        public void PostponeUserNewsletterSettingsReminderAsync(object userState) {
            if ((this.onBeginPostponeUserNewsletterSettingsReminderDelegate == null)) {
                this.onBeginPostponeUserNewsletterSettingsReminderDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginPostponeUserNewsletterSettingsReminder);
            }
            if ((this.onEndPostponeUserNewsletterSettingsReminderDelegate == null)) {
                this.onEndPostponeUserNewsletterSettingsReminderDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndPostponeUserNewsletterSettingsReminder);
            }
            if ((this.onPostponeUserNewsletterSettingsReminderCompletedDelegate == null)) {
                this.onPostponeUserNewsletterSettingsReminderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPostponeUserNewsletterSettingsReminderCompleted);
            }
            // Passes null rather than an empty array as the argument list, which works because the
            // begin handler never reads it.
            base.InvokeAsync(this.onBeginPostponeUserNewsletterSettingsReminderDelegate, null, this.onEndPostponeUserNewsletterSettingsReminderDelegate, this.onPostponeUserNewsletterSettingsReminderCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same parameterless shape as the postpone operation, but bound to the cancel reminder
        /// channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginCancelUserNewsletterSettingsReminder(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelUserNewsletterSettingsReminder(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndCancelUserNewsletterSettingsReminder(System.IAsyncResult result) {
            base.Channel.EndCancelUserNewsletterSettingsReminder(result);
        }
        
        /// <summary>
        /// Ignores inValues, which arrives as null from the ...Async method.
        /// </summary>
        private System.IAsyncResult OnBeginCancelUserNewsletterSettingsReminder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginCancelUserNewsletterSettingsReminder(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cancel call; a service fault raised here ends up as Error on the event.
        /// </summary>
        private object[] OnEndCancelUserNewsletterSettingsReminder(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndCancelUserNewsletterSettingsReminder(result);
            return null;
        }
        
        /// <summary>
        /// Raises the cancel completion only if a handler is attached.
        /// </summary>
        private void OnCancelUserNewsletterSettingsReminderCompleted(object state) {
            if ((this.CancelUserNewsletterSettingsReminderCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelUserNewsletterSettingsReminderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void CancelUserNewsletterSettingsReminderAsync() {
            this.CancelUserNewsletterSettingsReminderAsync(null);
        }
        
        /// <summary>
        /// Caches delegates specific to the cancel operation so its completion does not fire the
        /// postpone event.
        /// </summary>
        public void CancelUserNewsletterSettingsReminderAsync(object userState) {
            if ((this.onBeginCancelUserNewsletterSettingsReminderDelegate == null)) {
                this.onBeginCancelUserNewsletterSettingsReminderDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginCancelUserNewsletterSettingsReminder);
            }
            if ((this.onEndCancelUserNewsletterSettingsReminderDelegate == null)) {
                this.onEndCancelUserNewsletterSettingsReminderDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndCancelUserNewsletterSettingsReminder);
            }
            if ((this.onCancelUserNewsletterSettingsReminderCompletedDelegate == null)) {
                this.onCancelUserNewsletterSettingsReminderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelUserNewsletterSettingsReminderCompleted);
            }
            // Null argument list, matching a begin handler that reads nothing.
            base.InvokeAsync(this.onBeginCancelUserNewsletterSettingsReminderDelegate, null, this.onEndCancelUserNewsletterSettingsReminderDelegate, this.onCancelUserNewsletterSettingsReminderCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameterless channel call; the request carries only the callback and async state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.IAsyncResult result) {
            base.Channel.EndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(result);
        }
        
        /// <summary>
        /// No arguments to unpack; the handler goes straight to the interface Begin method.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the update produces no result.
        /// </summary>
        private object[] OnEndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(result);
            return null;
        }
        
        /// <summary>
        /// Converts the ClientBase args into plain AsyncCompletedEventArgs for subscribers.
        /// </summary>
        private void OnUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted(object state) {
            if ((this.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync() {
            this.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync(null);
        }
        
        /// <summary>
        /// Builds its delegate trio on first use, then reuses it.
        /// </summary>
        public void UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync(object userState) {
            if ((this.onBeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate == null)) {
                this.onBeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT);
            }
            if ((this.onEndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate == null)) {
                this.onEndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT);
            }
            if ((this.onUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompletedDelegate == null)) {
                this.onUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted);
            }
            // Passes a null argument array, like the other parameterless operations.
            base.InvokeAsync(this.onBeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate, null, this.onEndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTDelegate, this.onUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a device id and an int volume to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.Guid extDeviceId, int extFuelTankVolumeML, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume(extDeviceId, extFuelTankVolumeML, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.IAsyncResult result) {
            base.Channel.EndUpdateUpdateDeviceFMS_CAN_FuelTankVolume(result);
        }
        
        /// <summary>
        /// Expects a Guid at index 0 and an int at index 1, matching the packing in the ...Async
        /// method.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // For example, a volume of 60000 packed as int unboxes cleanly here, while a boxed
            // long of the same value would throw InvalidCastException.
            int extFuelTankVolumeML = ((int)(inValues[1]));
            return ((WebUIServices)(this)).BeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume(extDeviceId, extFuelTankVolumeML, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the fuel tank call and returns no results.
        /// </summary>
        private object[] OnEndUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateUpdateDeviceFMS_CAN_FuelTankVolume(result);
            return null;
        }
        
        /// <summary>
        /// Raises the fuel tank completion with Error, Cancelled and UserState only.
        /// </summary>
        private void OnUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted(object state) {
            if ((this.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience form that passes null for userState.
        /// </summary>
        public void UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(System.Guid extDeviceId, int extFuelTankVolumeML) {
            this.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(extDeviceId, extFuelTankVolumeML, null);
        }
        
        /// <summary>
        /// Same caching pattern, using the fuel tank delegate fields.
        /// </summary>
        public void UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(System.Guid extDeviceId, int extFuelTankVolumeML, object userState) {
            if ((this.onBeginUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate == null)) {
                this.onBeginUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume);
            }
            if ((this.onEndUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate == null)) {
                this.onEndUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateUpdateDeviceFMS_CAN_FuelTankVolume);
            }
            if ((this.onUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompletedDelegate == null)) {
                this.onUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted);
            }
            // Two entries: the device id first, then the volume.
            base.InvokeAsync(this.onBeginUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate, new object[] {
                        extDeviceId,
                        extFuelTankVolumeML}, this.onEndUpdateUpdateDeviceFMS_CAN_FuelTankVolumeDelegate, this.onUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests the accounting receipts for one device from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginReadRidesBookDeviceAccountingReceipts(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadRidesBookDeviceAccountingReceipts(extDeviceID, callback, asyncState);
        }

        /// <summary>
        /// Returns the receipt array produced by the service call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndReadRidesBookDeviceAccountingReceipts(System.IAsyncResult result) {
            return base.Channel.EndReadRidesBookDeviceAccountingReceipts(result);
        }
        
        /// <summary>
        /// Unpacks the single device id and starts the read.
        /// </summary>
        private System.IAsyncResult OnBeginReadRidesBookDeviceAccountingReceipts(object[] inValues, System.AsyncCallback callback, object asyncState) {
         this.VerifyCallbackEvents();
         // Index 0 must hold a boxed Guid, or the unbox cast throws before the request is sent.
         System.Guid extDeviceID = ((System.Guid)(inValues[0]));
         return ((WebUIServices)(this)).BeginReadRidesBookDeviceAccountingReceipts(extDeviceID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the receipt array as the single element of the results array.
        /// </summary>
        private object[] OnEndReadRidesBookDeviceAccountingReceipts(System.IAsyncResult result) {
            // If the service returns null, the wrapper becomes a one-element array holding null
            // instead of being null itself.
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt[] extDeviceAccountingReceipts = ((WebUIServices)(this)).EndReadRidesBookDeviceAccountingReceipts(result);
            // Results[0] is the whole receipt array, not its elements spread out, so a completion
            // event reading Results[0] gets every receipt at once.
            return new object[] {
                    extDeviceAccountingReceipts};
        }
    }
}
#pragma warning restore 1591
