#pragma warning disable 1591

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices
{
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {

        /// <summary>
        /// Starts the driver list request with no operation arguments, so InvokeAsync gets null in
        /// place of an argument array. userState comes back unchanged in the completion event,
        /// which lets a caller match overlapping requests to their replies.
        /// </summary>
        public void GetAllDriversAsync(object userState) {
            // Each delegate is created only while its field is still null, so repeated calls reuse
            // the same three instances instead of allocating new ones every time.
            if ((this.onBeginGetAllDriversDelegate == null)) {
                this.onBeginGetAllDriversDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetAllDrivers);
            }
            if ((this.onEndGetAllDriversDelegate == null)) {
                this.onEndGetAllDriversDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetAllDrivers);
            }
            if ((this.onGetAllDriversCompletedDelegate == null)) {
                this.onGetAllDriversCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllDriversCompleted);
            }
			// ClientBase.InvokeAsync calls the begin delegate, calls the end delegate when the
			// channel finishes, and posts the completed callback through the synchronization
			// context that was current at this call, so the completion event is raised in that
			// context.
			base.InvokeAsync(this.onBeginGetAllDriversDelegate, null, this.onEndGetAllDriversDelegate, this.onGetAllDriversCompletedDelegate, userState);
        }


		/// <summary>
		/// Explicit interface implementation that forwards straight to the channel. Callers of this
		/// class don't reach it directly; OnBeginGetSubordinateDrivers gets to it by casting this
		/// to WebUIServices.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetSubordinateDrivers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubordinateDrivers(callback, asyncState);
        }

        /// <summary>
        /// Passes the IAsyncResult from the begin call back to the channel, which yields the driver
        /// array or raises any failure of the call as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookDriver[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetSubordinateDrivers(System.IAsyncResult result) {
            return base.Channel.EndGetSubordinateDrivers(result);
        }

		/// <summary>
		/// Begin handler given to InvokeAsync. inValues is ignored because
		/// GetSubordinateDriversAsync passes null. VerifyCallbackEvents runs before the channel
		/// call, as it does in every begin handler in this class.
		/// </summary>
		private System.IAsyncResult OnBeginGetSubordinateDrivers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetSubordinateDrivers(callback, asyncState);
		}

		/// <summary>
		/// Wraps the single return value as element 0 of a new array; InvokeAsync hands this array
		/// to the completed callback as e.Results.
		/// </summary>
		private object[] OnEndGetSubordinateDrivers(System.IAsyncResult result) {
			Ixrazo.Control.Interface.MILAVIK.RidesBookDriver[] retval = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetSubordinateDrivers(result);
			return new object[] {retval};
		}

        /// <summary>
        /// If nobody has subscribed to the event, the result is dropped without notice. The cast
        /// holds because InvokeAsync passes its InvokeAsyncCompletedEventArgs as the state object.
        /// Results, Error, Cancelled and UserState are copied into the typed event args.
        /// </summary>
        private void OnGetSubordinateDriversCompleted(object state) {
            if ((this.GetSubordinateDriversCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.GetSubordinateDriversCompleted(this, new GetSubordinateDriversCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell concurrent
        /// requests apart by state.
        /// </summary>
        public void GetSubordinateDriversAsync() {
            this.GetSubordinateDriversAsync(null);
        }


        /// <summary>
        /// Uses the same lazy delegate setup as the other Async methods. The operation takes no
        /// arguments, so the argument slot given to InvokeAsync is null.
        /// </summary>
        public void GetSubordinateDriversAsync(object userState) {
            if ((this.onBeginGetSubordinateDriversDelegate == null)) {
                this.onBeginGetSubordinateDriversDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetSubordinateDrivers);
            }
            if ((this.onEndGetSubordinateDriversDelegate == null)) {
                this.onEndGetSubordinateDriversDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetSubordinateDrivers);
            }
            if ((this.onGetSubordinateDriversCompletedDelegate == null)) {
                this.onGetSubordinateDriversCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubordinateDriversCompleted);
            }
			base.InvokeAsync(this.onBeginGetSubordinateDriversDelegate, null, this.onEndGetSubordinateDriversDelegate, this.onGetSubordinateDriversCompletedDelegate, userState);
        }


        /// <summary>
        /// Forwards the driver object to the channel unchanged. It is reached from OnBeginAddDriver
        /// through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginAddDriver(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDriver(extDriver, callback, asyncState);
        }

        /// <summary>
        /// Finishes the add call. There is no return value, so only an exception from the channel
        /// can come out of it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndAddDriver(System.IAsyncResult result) {
            base.Channel.EndAddDriver(result);
        }

		/// <summary>
		/// Slot 0 of inValues holds extDriver because AddDriverAsync packs it first. If the packing
		/// order changed in one place but not the other, the cast would read the wrong value.
		/// </summary>
		private System.IAsyncResult OnBeginAddDriver(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDriver)(inValues[0]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginAddDriver(extDriver, callback, asyncState);
		}

		/// <summary>
		/// Returns null because the operation has no result, which leaves e.Results null in
		/// OnAddDriverCompleted.
		/// </summary>
		private object[] OnEndAddDriver(System.IAsyncResult result) {
			((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndAddDriver(result);
			return null;
		}

        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to carry; only Error,
        /// Cancelled and UserState are passed on.
        /// </summary>
        private void OnAddDriverCompleted(object state) {
            if ((this.AddDriverCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.AddDriverCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState to the two-argument form.
        /// </summary>
        public void AddDriverAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver) {
            this.AddDriverAsync(extDriver, null);
        }


        /// <summary>
        /// Caches the begin, end and completed delegates on first use, the same way every other
        /// operation here does.
        /// </summary>
        public void AddDriverAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver, object userState) {
            if ((this.onBeginAddDriverDelegate == null)) {
                this.onBeginAddDriverDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginAddDriver);
            }
            if ((this.onEndAddDriverDelegate == null)) {
                this.onEndAddDriverDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndAddDriver);
            }
            if ((this.onAddDriverCompletedDelegate == null)) {
                this.onAddDriverCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddDriverCompleted);
            }
			// Sends the driver as a one-element array. Its position must match the index read in
			// OnBeginAddDriver.
			base.InvokeAsync(this.onBeginAddDriverDelegate, new object[] {
                        extDriver}, this.onEndAddDriverDelegate, this.onAddDriverCompletedDelegate, userState);
        }


        /// <summary>
        /// Forwards the name string as the only operation argument, together with the callback and
        /// state, to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginAddDriverFictiousDriverCardID(string driverName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDriverFictiousDriverCardID(driverName, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call. A failure reported by the channel surfaces here and ends up in
        /// e.Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndAddDriverFictiousDriverCardID(System.IAsyncResult result) {
            base.Channel.EndAddDriverFictiousDriverCardID(result);
        }

		/// <summary>
		/// driverName comes from slot 0 of the array built by AddDriverFictiousDriverCardIDAsync. A
		/// null name passes through the string cast unchanged and reaches the channel as null.
		/// </summary>
		private System.IAsyncResult OnBeginAddDriverFictiousDriverCardID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			string driverName = ((string)(inValues[0]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginAddDriverFictiousDriverCardID(driverName, callback, asyncState);
		}

		/// <summary>
		/// The operation has no result, so null goes back to InvokeAsync as the results array.
		/// </summary>
		private object[] OnEndAddDriverFictiousDriverCardID(System.IAsyncResult result) {
			((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndAddDriverFictiousDriverCardID(result);
			return null;
		}

        /// <summary>
        /// Raises the event only when a handler is attached, copying error, cancellation and user
        /// state from the library's completion arguments.
        /// </summary>
        private void OnAddDriverFictiousDriverCardIDCompleted(object state) {
            if ((this.AddDriverFictiousDriverCardIDCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.AddDriverFictiousDriverCardIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        

		/// <summary>
		/// Overload that passes a null userState.
		/// </summary>
		public void AddDriverFictiousDriverCardIDAsync(string driverName) {
			this.AddDriverFictiousDriverCardIDAsync(driverName, null);
        }


		/// <summary>
		/// Builds the three delegates on first use and keeps them in fields for later calls.
		/// </summary>
		public void AddDriverFictiousDriverCardIDAsync(string driverName, object userState) {
            if ((this.onBeginAddDriverFictiousDriverCardIDDelegate == null)) {
				this.onBeginAddDriverFictiousDriverCardIDDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginAddDriverFictiousDriverCardID);
            }
            if ((this.onEndAddDriverFictiousDriverCardIDDelegate == null)) {
				this.onEndAddDriverFictiousDriverCardIDDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndAddDriverFictiousDriverCardID);
            }
            if ((this.onAddDriverFictiousDriverCardIDCompletedDelegate == null)) {
				this.onAddDriverFictiousDriverCardIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddDriverFictiousDriverCardIDCompleted);
            }
			// Packs the name as the single element; OnBeginAddDriverFictiousDriverCardID reads it
			// back at index 0.
			base.InvokeAsync(this.onBeginAddDriverFictiousDriverCardIDDelegate, new object[] {
                        driverName}, this.onEndAddDriverFictiousDriverCardIDDelegate, this.onAddDriverFictiousDriverCardIDCompletedDelegate, userState);
        }


        /// <summary>
        /// Forwards the updated driver object to the channel, mirroring BeginAddDriver.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginUpdateDriver(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDriver(extDriver, callback, asyncState);
        }

        /// <summary>
        /// Completes the update; nothing is returned apart from a possible exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndUpdateDriver(System.IAsyncResult result) {
            base.Channel.EndUpdateDriver(result);
        }

		/// <summary>
		/// Unpacks extDriver from slot 0. A null entry casts to a null reference instead of failing
		/// here.
		/// </summary>
		private System.IAsyncResult OnBeginUpdateDriver(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDriver)(inValues[0]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginUpdateDriver(extDriver, callback, asyncState);
		}

		/// <summary>
		/// Void operation, so a null results array is returned.
		/// </summary>
		private object[] OnEndUpdateDriver(System.IAsyncResult result) {
			((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndUpdateDriver(result);
			return null;
		}

        /// <summary>
        /// Calls subscribers of UpdateDriverCompleted with plain completion arguments. When there
        /// are no subscribers the outcome, including any error, is not reported anywhere.
        /// </summary>
        private void OnUpdateDriverCompleted(object state) {
            if ((this.UpdateDriverCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.UpdateDriverCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void UpdateDriverAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver) {
            this.UpdateDriverAsync(extDriver, null);
        }


        /// <summary>
        /// Follows the same lazy setup; the delegates stay tied to this client instance.
        /// </summary>
        public void UpdateDriverAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver, object userState) {
            if ((this.onBeginUpdateDriverDelegate == null)) {
                this.onBeginUpdateDriverDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDriver);
            }
            if ((this.onEndUpdateDriverDelegate == null)) {
                this.onEndUpdateDriverDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDriver);
            }
            if ((this.onUpdateDriverCompletedDelegate == null)) {
                this.onUpdateDriverCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDriverCompleted);
            }
			// Puts extDriver in a one-element argument array in the slot OnBeginUpdateDriver
			// reads.
			base.InvokeAsync(this.onBeginUpdateDriverDelegate, new object[] {
                        extDriver}, this.onEndUpdateDriverDelegate, this.onUpdateDriverCompletedDelegate, userState);
        }


        /// <summary>
        /// The driver to delete is identified only by its Guid, which is passed straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginDeleteDriver(System.Guid extDriverID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDriver(extDriverID, callback, asyncState);
        }

        /// <summary>
        /// Finishes the delete call; an error from the channel surfaces as an exception here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndDeleteDriver(System.IAsyncResult result) {
            base.Channel.EndDeleteDriver(result);
        }

		/// <summary>
		/// Guid is a value type, so inValues[0] holds a boxed Guid and the cast unboxes it.
		/// DeleteDriverAsync only ever stores a Guid there, so the cast never sees null.
		/// </summary>
		private System.IAsyncResult OnBeginDeleteDriver(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			System.Guid extDriverID = ((System.Guid)(inValues[0]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginDeleteDriver(extDriverID, callback, asyncState);
		}

		/// <summary>
		/// Returns null because the delete operation produces no value.
		/// </summary>
		private object[] OnEndDeleteDriver(System.IAsyncResult result) {
			((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndDeleteDriver(result);
			return null;
		}

        /// <summary>
        /// Sends the completion to DeleteDriverCompleted subscribers, if there are any.
        /// </summary>
        private void OnDeleteDriverCompleted(object state) {
            if ((this.DeleteDriverCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.DeleteDriverCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState. Guid.Empty is not rejected here; it goes to the
        /// service as given.
        /// </summary>
        public void DeleteDriverAsync(System.Guid extDriverID) {
            this.DeleteDriverAsync(extDriverID, null);
        }


        /// <summary>
        /// Creates and caches the delegates, then starts the call.
        /// </summary>
        public void DeleteDriverAsync(System.Guid extDriverID, object userState) {
            if ((this.onBeginDeleteDriverDelegate == null)) {
                this.onBeginDeleteDriverDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteDriver);
            }
            if ((this.onEndDeleteDriverDelegate == null)) {
                this.onEndDeleteDriverDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteDriver);
            }
            if ((this.onDeleteDriverCompletedDelegate == null)) {
                this.onDeleteDriverCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteDriverCompleted);
            }
			// The id is boxed into the argument array at index 0.
			base.InvokeAsync(this.onBeginDeleteDriverDelegate, new object[] {
                        extDriverID}, this.onEndDeleteDriverDelegate, this.onDeleteDriverCompletedDelegate, userState);
        }


        /// <summary>
        /// Forwards the user id and both password strings to the channel in the order the interface
        /// declares.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginChangeUserPassword(System.Guid extUserId, string extOldPassword, string extNewPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeUserPassword(extUserId, extOldPassword, extNewPassword, callback, asyncState);
        }

        /// <summary>
        /// Completes the password change. A failure, such as the service rejecting the call, comes
        /// out of the channel as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndChangeUserPassword(System.IAsyncResult result) {
            base.Channel.EndChangeUserPassword(result);
        }

		/// <summary>
		/// Reads three positions. For ChangeUserPasswordAsync(id, "old", "new") the array is {id,
		/// "old", "new"}, so index 1 is the old password and index 2 the new one. Both are strings,
		/// so swapping the packing order would exchange them without any cast failing.
		/// </summary>
		private System.IAsyncResult OnBeginChangeUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			System.Guid extUserId = ((System.Guid)(inValues[0]));
			string extOldPassword = ((string)(inValues[1]));
			string extNewPassword = ((string)(inValues[2]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginChangeUserPassword(extUserId, extOldPassword, extNewPassword, callback, asyncState);
		}

		/// <summary>
		/// The operation has no result, so null is returned.
		/// </summary>
		private object[] OnEndChangeUserPassword(System.IAsyncResult result) {
			((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndChangeUserPassword(result);
			return null;
		}

        /// <summary>
        /// Reports only success, error or cancellation, because the operation returns no data.
        /// </summary>
        private void OnChangeUserPasswordCompleted(object state) {
            if ((this.ChangeUserPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.ChangeUserPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void ChangeUserPasswordAsync(System.Guid extUserId, string extOldPassword, string extNewPassword) {
            this.ChangeUserPasswordAsync(extUserId, extOldPassword, extNewPassword, null);
        }


        /// <summary>
        /// Lazily builds this operation's delegates before starting the call.
        /// </summary>
        public void ChangeUserPasswordAsync(System.Guid extUserId, string extOldPassword, string extNewPassword, object userState) {
            if ((this.onBeginChangeUserPasswordDelegate == null)) {
                this.onBeginChangeUserPasswordDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginChangeUserPassword);
            }
            if ((this.onEndChangeUserPasswordDelegate == null)) {
                this.onEndChangeUserPasswordDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndChangeUserPassword);
            }
            if ((this.onChangeUserPasswordCompletedDelegate == null)) {
                this.onChangeUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeUserPasswordCompleted);
            }
			// Packs the three values in the order OnBeginChangeUserPassword reads them: id, old
			// password, new password.
			base.InvokeAsync(this.onBeginChangeUserPasswordDelegate, new object[] {
                        extUserId, extOldPassword, extNewPassword}, this.onEndChangeUserPasswordDelegate, this.onChangeUserPasswordCompletedDelegate, userState);
        }


        /// <summary>
        /// Unlike ChangeUserPassword, this sends only the user id and one password string; the
        /// client passes no old password.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginSetUserPassword(System.Guid extUserId, string extPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUserPassword(extUserId, extPassword, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call and returns nothing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndSetUserPassword(System.IAsyncResult result) {
            base.Channel.EndSetUserPassword(result);
        }

		/// <summary>
		/// Two slots: index 0 holds the boxed Guid and index 1 the password string.
		/// </summary>
		private System.IAsyncResult OnBeginSetUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			System.Guid extUserId = ((System.Guid)(inValues[0]));
			string extPassword = ((string)(inValues[1]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginSetUserPassword(extUserId, extPassword, callback, asyncState);
		}

		/// <summary>
		/// Returns a null results array for this void operation.
		/// </summary>
		private object[] OnEndSetUserPassword(System.IAsyncResult result) {
			((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndSetUserPassword(result);
			return null;
		}

        /// <summary>
        /// Raises SetUserPasswordCompleted with error, cancellation and user state when a handler
        /// is attached.
        /// </summary>
        private void OnSetUserPasswordCompleted(object state) {
            if ((this.SetUserPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.SetUserPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void SetUserPasswordAsync(System.Guid extUserId, string extPassword) {
            this.SetUserPasswordAsync(extUserId, extPassword, null);
        }


        /// <summary>
        /// Same delegate caching as the other operations.
        /// </summary>
        public void SetUserPasswordAsync(System.Guid extUserId, string extPassword, object userState) {
            if ((this.onBeginSetUserPasswordDelegate == null)) {
                this.onBeginSetUserPasswordDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginSetUserPassword);
            }
            if ((this.onEndSetUserPasswordDelegate == null)) {
                this.onEndSetUserPasswordDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndSetUserPassword);
            }
            if ((this.onSetUserPasswordCompletedDelegate == null)) {
                this.onSetUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUserPasswordCompleted);
            }
			// Packs id and password in the order OnBeginSetUserPassword expects.
			base.InvokeAsync(this.onBeginSetUserPasswordDelegate, new object[] {
                        extUserId, extPassword}, this.onEndSetUserPasswordDelegate, this.onSetUserPasswordCompletedDelegate, userState);
        }


        /// <summary>
        /// Forwards the format, a single device id and the interval bounds to the channel. The
        /// export comes back as one string from EndExportRides.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginExportRides(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportRides(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }

        /// <summary>
        /// Returns the exported string produced by the channel, or raises the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndExportRides(System.IAsyncResult result) {
            return base.Channel.EndExportRides(result);
        }

		/// <summary>
		/// Four positional values: format at 0, device Guid at 1, interval begin at 2, interval end
		/// at 3. Each cast expects exactly the type that ExportRidesAsync packed at that index.
		/// </summary>
		private System.IAsyncResult OnBeginExportRides(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
			System.Guid extDeviceId = ((System.Guid)(inValues[1]));
			System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
			System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginExportRides(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
		}

		/// <summary>
		/// The exported string becomes element 0 of the results array, which
		/// ExportRidesCompletedEventArgs receives as e.Results.
		/// </summary>
		private object[] OnEndExportRides(System.IAsyncResult result) {
			string retval = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndExportRides(result);
			return new object[] {retval};
		}

        /// <summary>
        /// Builds the typed ExportRidesCompletedEventArgs from the results, error, cancellation
        /// flag and user state.
        /// </summary>
        private void OnExportRidesCompleted(object state) {
            if ((this.ExportRidesCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.ExportRidesCompleted(this, new ExportRidesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void ExportRidesAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.ExportRidesAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, null);
        }


        /// <summary>
        /// Nothing here checks that extIntervalBegin comes before extIntervalEnd; both values go to
        /// the service as given.
        /// </summary>
        public void ExportRidesAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginExportRidesDelegate == null)) {
                this.onBeginExportRidesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginExportRides);
            }
            if ((this.onEndExportRidesDelegate == null)) {
                this.onEndExportRidesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndExportRides);
            }
            if ((this.onExportRidesCompletedDelegate == null)) {
                this.onExportRidesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportRidesCompleted);
            }
			// The argument order here must match the four indices read in OnBeginExportRides.
			base.InvokeAsync(this.onBeginExportRidesDelegate, new object[] {
                        extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd}, this.onEndExportRidesDelegate, this.onExportRidesCompletedDelegate, userState);
        }


        /// <summary>
        /// Takes an array of device ids instead of a single one, together with the shared format
        /// and interval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginBulkExportRides(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBulkExportRides(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }

        /// <summary>
        /// Returns the combined export string from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndBulkExportRides(System.IAsyncResult result) {
            return base.Channel.EndBulkExportRides(result);
        }

		/// <summary>
		/// Same layout as the single-device export, except that slot 1 holds a Guid array.
		/// </summary>
		private System.IAsyncResult OnBeginBulkExportRides(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
			// This is a reference cast, not an unboxing, so a null array passes through to the
			// channel.
			System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[1]));
			System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
			System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginBulkExportRides(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
		}

		/// <summary>
		/// Returns the export string as element 0 of the results array.
		/// </summary>
		private object[] OnEndBulkExportRides(System.IAsyncResult result) {
			string retval = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndBulkExportRides(result);
			return new object[] {retval};
		}

        /// <summary>
        /// Hands results, error, cancellation and state to BulkExportRidesCompletedEventArgs when
        /// someone has subscribed.
        /// </summary>
        private void OnBulkExportRidesCompleted(object state) {
            if ((this.BulkExportRidesCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.BulkExportRidesCompleted(this, new BulkExportRidesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void BulkExportRidesAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.BulkExportRidesAsync(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, null);
        }


        /// <summary>
        /// Builds and caches the delegates for the bulk export operation.
        /// </summary>
        public void BulkExportRidesAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginBulkExportRidesDelegate == null)) {
                this.onBeginBulkExportRidesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginBulkExportRides);
            }
            if ((this.onEndBulkExportRidesDelegate == null)) {
                this.onEndBulkExportRidesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndBulkExportRides);
            }
            if ((this.onBulkExportRidesCompletedDelegate == null)) {
                this.onBulkExportRidesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportRidesCompleted);
            }
			// The device array is placed into the argument array by reference, not copied.
			base.InvokeAsync(this.onBeginBulkExportRidesDelegate, new object[] {
                        extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd}, this.onEndBulkExportRidesDelegate, this.onBulkExportRidesCompletedDelegate, userState);
        }


        /// <summary>
        /// Forwards format, device id and interval to the day export on the channel, with the same
        /// argument shape as BeginExportRides.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginExportDays(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportDays(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }

        /// <summary>
        /// Returns the day export as a string from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndExportDays(System.IAsyncResult result) {
            return base.Channel.EndExportDays(result);
        }

		/// <summary>
		/// Reads the same four positions as OnBeginExportRides: format, device id, interval begin,
		/// interval end.
		/// </summary>
		private System.IAsyncResult OnBeginExportDays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
			Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
			System.Guid extDeviceId = ((System.Guid)(inValues[1]));
			System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
			System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
			return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginExportDays(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
		}

		/// <summary>
		/// Wraps the returned string as the single element of the results array.
		/// </summary>
		private object[] OnEndExportDays(System.IAsyncResult result) {
			string retval = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndExportDays(result);
			return new object[] {retval};
		}

        /// <summary>
        /// Raises ExportDaysCompleted with a typed event args object built from the completion
        /// state.
        /// </summary>
        private void OnExportDaysCompleted(object state) {
            if ((this.ExportDaysCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
				this.ExportDaysCompleted(this, new ExportDaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        

        /// <summary>
        /// Passes a null userState to the five-argument ExportDaysAsync overload.
        /// </summary>
        public void ExportDaysAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.ExportDaysAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, null);
        }
    }
}
#pragma warning restore 1591
