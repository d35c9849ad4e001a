/*
 * A WCF duplex client channel exposes remote operations as Begin/End pairs, and two event-argument
 * classes carry the values the service pushes back through the duplex callback. Each Begin method
 * copies its parameters, in declared order, into an object array and calls ChannelBase.BeginInvoke
 * with the operation name as a string. The matching End method passes the same name and the
 * caller's IAsyncResult to EndInvoke, then casts the returned object and reads any out values from
 * the slots EndInvoke fills. The event-argument classes keep the callback's raw object array and
 * expose each slot through a typed property that first rethrows a stored error or cancellation.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;

    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, WebUIServices {
        
        private partial class WebUIServicesClientChannel : System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.ChannelBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {

            /// <summary>
            /// The operation has no out parameters, so an empty array is passed to EndInvoke. The
            /// returned object is cast to a RidesBookRide array, and that cast throws if the reply
            /// holds some other type.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] EndSetRidesReason(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The operation name string must match the one given to BeginInvoke for this call,
                // because EndInvoke uses it to match the reply.
                Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] _result = ((Ixrazo.Control.Interface.MILAVIK.RidesBookRide[])(base.EndInvoke("SetRidesReason", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slot order must follow the operation's parameter order, because the arguments are
            /// matched by position. For example, a device id, ride ids {a, b} and a ride type
            /// become _args = {device, {a, b}, type}. The callback runs when the call completes,
            /// and asyncState comes back through IAsyncResult.AsyncState.
            /// </summary>
            public System.IAsyncResult BeginSetRidesType(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.InterfaceSIL.RideType extRideType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceID;
                _args[1] = extRidesID;
                _args[2] = extRideType;
                System.IAsyncResult _result = base.BeginInvoke("SetRidesType", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Nothing is returned, but EndInvoke must still be called with this call's
            /// IAsyncResult to finish the call; a fault from the service surfaces here as an
            /// exception.
            /// </summary>
            public void EndSetRidesType(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRidesType", _args, result);
            }

            /// <summary>
            /// The begin and end times are sent as given; this method does not check their order.
            /// </summary>
            public System.IAsyncResult BeginGetCANTelemetricDataReport(System.Guid extDeviceId, System.DateTime extReportDataBegin, System.DateTime extReportDataEnd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceId;
                _args[1] = extReportDataBegin;
                _args[2] = extReportDataEnd;
                System.IAsyncResult _result = base.BeginInvoke("GetCANTelemetricDataReport", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The single returned object is cast to CANTelemetricDataReport, with no out values to
            /// read.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport EndGetCANTelemetricDataReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport _result = ((Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport)(base.EndInvoke("GetCANTelemetricDataReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The page size and page index travel as plain ints in slots 3 and 4 and are not
            /// range-checked before sending.
            /// </summary>
            public System.IAsyncResult BeginGetLevelWatchedDeviceStateArchivePaged(System.Guid extDeviceId, System.DateTime extDataBegin, System.DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = extDeviceId;
                _args[1] = extDataBegin;
                _args[2] = extDataEnd;
                _args[3] = extRequestedPageSize;
                _args[4] = extRequestedPageIndex;
                System.IAsyncResult _result = base.BeginInvoke("GetLevelWatchedDeviceStateArchivePaged", _args, callback, asyncState);
                return _result;
            }
            
            public Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] EndGetLevelWatchedDeviceStateArchivePaged(out int extTotalItemsCount, System.IAsyncResult result) {
                // The array has one slot because the operation has one out parameter; EndInvoke
                // writes that value into _args[0].
                object[] _args = new object[1];
                Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] _result = ((Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[])(base.EndInvoke("GetLevelWatchedDeviceStateArchivePaged", _args, result)));
                // The out value can only be read after EndInvoke has filled the slot. For example,
                // if the service reports 250 matching rows, _args[0] holds a boxed 250, which is
                // unboxed to int here. A null slot would make the unbox throw.
                extTotalItemsCount = ((int)(_args[0]));
                return _result;
            }
            
            public System.IAsyncResult BeginPreprocessPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = extTransactionsFileName;
                _args[1] = extCardType;
                System.IAsyncResult _result = base.BeginInvoke("PreprocessPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The two out parameters fill slots 0 and 1 in their declared order. Swapping the
            /// reads below would hand the unassigned cards back as the cards for import.
            /// </summary>
            public bool EndPreprocessPaymentCardData(out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extUnassignedCards, out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extCardsForImport, System.IAsyncResult result) {
                object[] _args = new object[2];
                // The bool result is unboxed from the return value, separately from the out values
                // in _args.
                bool _result = ((bool)(base.EndInvoke("PreprocessPaymentCardData", _args, result)));
                extUnassignedCards = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard[])(_args[0]));
                extCardsForImport = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard[])(_args[1]));
                return _result;
            }
            
            /// <summary>
            /// Takes a file name and card type, as the preprocess call does, plus the ids of the
            /// cards to import, which are sent as an array in slot 2.
            /// </summary>
            public System.IAsyncResult BeginImportPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.Guid[] extCardsForImportIDs, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extTransactionsFileName;
                _args[1] = extCardType;
                _args[2] = extCardsForImportIDs;
                System.IAsyncResult _result = base.BeginInvoke("ImportPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndImportPaymentCardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ImportPaymentCardData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The doubled prefix comes from the operation name itself, BeginUploadPaymentCardData,
            /// with the asynchronous Begin prefix added in front. The chunk bytes and the
            /// last-chunk flag are sent in that order.
            /// </summary>
            public System.IAsyncResult BeginBeginUploadPaymentCardData(byte[] extDataChunk, bool extLastChunk, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = extDataChunk;
                _args[1] = extLastChunk;
                System.IAsyncResult _result = base.BeginInvoke("BeginUploadPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to string; a null reply passes through the cast as null.
            /// </summary>
            public string EndBeginUploadPaymentCardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("BeginUploadPaymentCardData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slot order is chunk, file name, then last-chunk flag, which differs from the first
            /// upload call, where the flag sits in slot 1.
            /// </summary>
            public System.IAsyncResult BeginContinueUploadPaymentCardData(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDataChunk;
                _args[1] = extTransactionsFileName;
                _args[2] = extLastChunk;
                System.IAsyncResult _result = base.BeginInvoke("ContinueUploadPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            public void EndContinueUploadPaymentCardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ContinueUploadPaymentCardData", _args, result);
            }
            
            public System.IAsyncResult BeginAddPaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extNewCard;
                System.IAsyncResult _result = base.BeginInvoke("AddPaymentCard", _args, callback, asyncState);
                return _result;
            }
            
            public void EndAddPaymentCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddPaymentCard", _args, result);
            }
            
            public System.IAsyncResult BeginUpdatePaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extCard;
                System.IAsyncResult _result = base.BeginInvoke("UpdatePaymentCard", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUpdatePaymentCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdatePaymentCard", _args, result);
            }
            
            public System.IAsyncResult BeginDeletePaymentCard(System.Guid extCardID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extCardID;
                System.IAsyncResult _result = base.BeginInvoke("DeletePaymentCard", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeletePaymentCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeletePaymentCard", _args, result);
            }
            
            /// <summary>
            /// The operation takes no parameters, but BeginInvoke still receives an empty array
            /// rather than null.
            /// </summary>
            public System.IAsyncResult BeginReadAllPaymentCards(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("ReadAllPaymentCards", _args, callback, asyncState);
                return _result;
            }
            
            public Ixrazo.Control.Interface.MILAVIK.PaymentCard[] EndReadAllPaymentCards(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.PaymentCard[] _result = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard[])(base.EndInvoke("ReadAllPaymentCards", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceStatesOfInProgressRide(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceId;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceStatesOfInProgressRide", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the archived states as an array, with no out values to collect.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesOfInProgressRide(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[])(base.EndInvoke("GetDeviceStatesOfInProgressRide", _args, result)));
                return _result;
            }
        }
    }

    /// <summary>
    /// Wraps the values the service sends for this callback. Slot 0 holds the watched device and
    /// slot 1 the received event, in the callback's parameter order.
    /// </summary>
    public class NewWatchedDeviceRxEventReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public NewWatchedDeviceRxEventReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The reference to the caller's array is kept as it is, so later changes to that array
            // show through the properties.
            this.results = results;
        }
        
        public Ixrazo.Control.Interface.MILAVIK.WatchedDevice extWatchedDevice {
            get {
                // RaiseExceptionIfNecessary throws TargetInvocationException wrapping Error if the
                // call failed, or InvalidOperationException if it was cancelled, so a bad result
                // is never read silently.
                this.RaiseExceptionIfNecessary();
                return ((Ixrazo.Control.Interface.MILAVIK.WatchedDevice)(this.results[0]));
            }
        }
        public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent extRxEvent {
            get {
                this.RaiseExceptionIfNecessary();
                // Reads slot 1, so the results array must hold at least two items or this getter
                // throws IndexOutOfRangeException.
                return ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Wraps the callback values for replaced place-name definitions: the user id in slot 0 and the
    /// definitions array in slot 1.
    /// </summary>
    public class CustomPlaceNameDefinitionsReplacedReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CustomPlaceNameDefinitionsReplacedReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Guid extUserID {
            get {
                this.RaiseExceptionIfNecessary();
                // Guid is a value type, so this unboxes; a null slot throws
                // NullReferenceException, and any other stored type throws InvalidCastException.
                return ((System.Guid)(this.results[0]));
            }
        }
        
        public Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] extPlaceNameDefinitions {
            get {
                this.RaiseExceptionIfNecessary();
                // The array is returned by reference from the results array, not copied, so
                // changes made by the caller are seen by every later read.
                return ((Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[])(this.results[1]));
            }
        }
    }
}
