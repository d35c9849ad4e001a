namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices
{
    using System;
    using System.ServiceModel;
    using Ixrazo.Control.Interface.MILAVIK;

    public partial class WebUIServicesClient : DuplexClientBase<WebUIServices>, WebUIServices
    {
        private partial class WebUIServicesClientChannel : ChannelBase<WebUIServices>, WebUIServices
        {
            /// <summary>
            /// Begins the change device routes configuration.
            /// </summary>
            /// <param name="extDeviceID">The ext device ID.</param>
            /// <param name="extRoutesConfiguration">The ext routes configuration.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginChangeDeviceRoutesConfiguration(Guid extDeviceID, GuardedRouteConfig extRoutesConfiguration, AsyncCallback callback, object asyncState)
            {
                // The array order must match the parameter order of
                // ChangeDeviceRoutesConfiguration in the WebUIServices contract. The values are
                // serialized by position, so swapping two entries of different types would fail
                // and swapping two of the same type would go wrong silently.
                object[] objArray1 = new object[] { extDeviceID, extRoutesConfiguration };
                return base.BeginInvoke("ChangeDeviceRoutesConfiguration", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Ends the change device routes configuration.
            /// </summary>
            /// <param name="result">The result.</param>
            public void EndChangeDeviceRoutesConfiguration(IAsyncResult result)
            {
                // The array is empty because this operation has no out parameters and no return
                // value. EndInvoke is still required to complete the call and to surface any fault
                // the server sent back.
                object[] objArray1 = new object[0];
                base.EndInvoke("ChangeDeviceRoutesConfiguration", objArray1, result);
            }

            /// <summary>
            /// Begins the create custom place name definition.
            /// </summary>
            /// <param name="extPlaceNameDefinition">The ext place name definition.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginCreateCustomPlaceNameDefinition(CustomPlaceNameDefinition extPlaceNameDefinition, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extPlaceNameDefinition };
                return base.BeginInvoke("CreateCustomPlaceNameDefinition", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Ends the create custom place name definition.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public CustomPlaceNameDefinition EndCreateCustomPlaceNameDefinition(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (CustomPlaceNameDefinition)base.EndInvoke("CreateCustomPlaceNameDefinition", objArray1, result);
            }

            /// <summary>
            /// Begins the delete custom place name definition.
            /// </summary>
            /// <param name="extPlaceNameDefinitionID">The ext place name definition ID.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginDeleteCustomPlaceNameDefinition(Guid extPlaceNameDefinitionID, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extPlaceNameDefinitionID };
                return base.BeginInvoke("DeleteCustomPlaceNameDefinition", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the get device states archive.
            /// </summary>
            /// <param name="extDeviceID">The ext device ID.</param>
            /// <param name="extDataBegin">The ext data begin.</param>
            /// <param name="extDataEnd">The ext data end.</param>
            /// <param name="extRequestID">The ext request ID.</param>
            /// <param name="extRequestIDsForCancel">The ext request I ds for cancel.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginGetDeviceStatesArchive(Guid extDeviceID, DateTime extDataBegin, DateTime extDataEnd,  Guid extRequestID, Guid[] extRequestIDsForCancel, AsyncCallback callback, object asyncState)
            {
                // There are five values in contract order. The request ID tags this archive
                // request, and the array lists earlier request IDs that the same call asks the
                // server to cancel. Passing null or an empty array cancels nothing.
                object[] objArray1 = new object[] { extDeviceID, extDataBegin, extDataEnd, extRequestID, extRequestIDsForCancel };
                return base.BeginInvoke("GetDeviceStatesArchive", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the get rides book available months.
            /// </summary>
            /// <param name="extDeviceId">The ext device id.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginGetRidesBookAvailableMonths(Guid extDeviceId, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extDeviceId };
                return base.BeginInvoke("GetRidesBookAvailableMonths", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the get rides book data.
            /// </summary>
            /// <param name="extDeviceId">The ext device id.</param>
            /// <param name="extIntervalBegin">The ext interval begin.</param>
            /// <param name="extIntervalEnd">The ext interval end.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginGetRidesBookData(Guid extDeviceId, DateTime? extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                // The interval start is a nullable DateTime and is boxed as given. When it has no
                // value, null is sent in its place, unlike the end of the interval, which is
                // always present.
                object[] objArray1 = new object[] { extDeviceId, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("GetRidesBookData", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Ends the get rides book data.
            /// </summary>
            /// <param name="extRides">The ext rides.</param>
            /// <param name="extDays">The ext days.</param>
            /// <param name="extMonths">The ext months.</param>
            /// <param name="extEngineCounters">The ext engine counters.</param>
            /// <param name="extRidesThroughState">The ext rides through state.</param>
            /// <param name="extRidesThroughStateSUM">The ext rides through state sum.</param>
            /// <param name="extRidesThroughStatePerDay">The ext rides through state per day.</param>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public bool EndGetRidesBookData(out RidesBookRide[] extRides, out RidesBookDay[] extDays, out RidesBookMonth[] extMonths, out RidesBookEngineCounter[] extEngineCounters, out RidesBookRideThroughState[] extRidesThroughState, out RidesBookRideThroughStateSum[] extRidesThroughStateSUM, out RidesBookRideThroughStatePerDay[] extRidesThroughStatePerDay, IAsyncResult result)
            {
                // EndInvoke fills this array with the operation's out parameters, so its length
                // must equal their count. Seven slots match the seven out parameters of
                // GetRidesBookData; a shorter array cannot hold every returned value.
                object[] objArray1 = new object[7];
                // The operation name must be the same one given to BeginInvoke for this result.
                // Any fault or communication error from the call is rethrown here, before any out
                // parameter is assigned, so the caller gets the exception and no partial arrays.
                // Casting the boxed return value to bool throws if the reply carries no return
                // value.
                bool flag1 = (bool)base.EndInvoke("GetRidesBookData", objArray1, result);
                // Slots 0 to 6 follow the order the out parameters are declared in the contract.
                // Moving a parameter there without moving the matching index here would put the
                // wrong array into the wrong variable, and the cast would then throw an
                // InvalidCastException. For example, slot 1 is the days array and slot 3 is the
                // engine counters array.
                extRides = (RidesBookRide[])objArray1[0];
                extDays = (RidesBookDay[])objArray1[1];
                extMonths = (RidesBookMonth[])objArray1[2];
                extEngineCounters = (RidesBookEngineCounter[])objArray1[3];
                extRidesThroughState = (RidesBookRideThroughState[])objArray1[4];
                extRidesThroughStateSUM = (RidesBookRideThroughStateSum[])objArray1[5];
                // The last slot holds the per-day figures. Any of these arrays may be null if the
                // server sends none, so callers should check each one before use.
                extRidesThroughStatePerDay = (RidesBookRideThroughStatePerDay[])objArray1[6];
                return flag1;
            }

            /// <summary>
            /// Begins the get rides book ride detail data.
            /// </summary>
            /// <param name="extDeviceId">The ext device id.</param>
            /// <param name="extRideDataBegin">The ext ride data begin.</param>
            /// <param name="extRideDataEnd">The ext ride data end.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginGetRidesBookRideDetailData(Guid extDeviceId, DateTime extRideDataBegin, DateTime extRideDataEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extDeviceId, extRideDataBegin, extRideDataEnd };
                return base.BeginInvoke("GetRidesBookRideDetailData", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the get rides with lazy data.
            /// </summary>
            /// <param name="extDeviceId">The ext device id.</param>
            /// <param name="extIntervalBegin">The ext interval begin.</param>
            /// <param name="extIntervalEnd">The ext interval end.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginGetRidesWithLazyData(Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extDeviceId, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("GetRidesWithLazyData", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the login.
            /// </summary>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginLogin(AsyncCallback callback, object asyncState)
            {
                // Login takes no arguments, so an empty array is passed. The identity comes from
                // the channel's session or credentials rather than from parameters.
                return base.BeginInvoke("Login", new object[0], callback, asyncState);
            }

            /// <summary>
            /// Begins the logout.
            /// </summary>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginLogout(AsyncCallback callback, object asyncState)
            {
                return base.BeginInvoke("Logout", new object[0], callback, asyncState);
            }

            /// <summary>
            /// Begins the read all sent SMS records.
            /// </summary>
            /// <param name="extUserID">The ext user ID.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginReadAllSentSMSRecords(Guid extUserID, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extUserID };
                return base.BeginInvoke("ReadAllSentSMSRecords", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the read custom place name definitions.
            /// </summary>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginReadCustomPlaceNameDefinitions(AsyncCallback callback, object asyncState)
            {
                return base.BeginInvoke("ReadCustomPlaceNameDefinitions", new object[0], callback, asyncState);
            }

            /// <summary>
            /// Begins the read route.
            /// </summary>
            /// <param name="extRouteID">The ext route ID.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginReadRoute(Guid extRouteID, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRouteID };
                return base.BeginInvoke("ReadRoute", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the server connection test.
            /// </summary>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginServerConnectionTest(AsyncCallback callback, object asyncState)
            {
                return base.BeginInvoke("ServerConnectionTest", new object[0], callback, asyncState);
            }

            /// <summary>
            /// Begins the set custom place naming user ID for devices.
            /// </summary>
            /// <param name="extCustomPlaceNamingUserID">The ext custom place naming user ID.</param>
            /// <param name="extDevIDs">The ext dev I ds.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginSetCustomPlaceNamingUserIDForDevices(Guid extCustomPlaceNamingUserID, Guid[] extDevIDs, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extCustomPlaceNamingUserID, extDevIDs };
                return base.BeginInvoke("SetCustomPlaceNamingUserIDForDevices", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the start callback.
            /// </summary>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginStartCallback(AsyncCallback callback, object asyncState)
            {
                // StartCallback has no arguments. Over a polling duplex channel, server-to-client
                // messages can only flow once the client has started them, so this call is
                // normally made after Login.
                return base.BeginInvoke("StartCallback", new object[0], callback, asyncState);
            }

            /// <summary>
            /// Begins the update custom place name definition.
            /// </summary>
            /// <param name="extPlaceNameDefinition">The ext place name definition.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginUpdateCustomPlaceNameDefinition(CustomPlaceNameDefinition extPlaceNameDefinition, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extPlaceNameDefinition };
                return base.BeginInvoke("UpdateCustomPlaceNameDefinition", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Begins the update route.
            /// </summary>
            /// <param name="extRoute">The ext route.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginUpdateRoute(GuardedRouteData extRoute, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRoute };
                return base.BeginInvoke("UpdateRoute", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Ends the delete custom place name definition.
            /// </summary>
            /// <param name="result">The result.</param>
            public void EndDeleteCustomPlaceNameDefinition(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("DeleteCustomPlaceNameDefinition", objArray1, result);
            }

            /// <summary>
            /// Ends the get device states archive.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public WatchedDeviceStateArchive[] EndGetDeviceStatesArchive(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // A null reply gives a null array rather than an empty one, because the cast of
                // null to an array type succeeds.
                return (WatchedDeviceStateArchive[]) base.EndInvoke("GetDeviceStatesArchive", objArray1, result);
            }

            /// <summary>
            /// Ends the get rides book available months.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public RidesBookAvailableMonth[] EndGetRidesBookAvailableMonths(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (RidesBookAvailableMonth[])base.EndInvoke("GetRidesBookAvailableMonths", objArray1, result);
            }

            /// <summary>
            /// Ends the get rides book ride detail data.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public WatchedDeviceRecorderSXMFormatEvent[] EndGetRidesBookRideDetailData(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (WatchedDeviceRecorderSXMFormatEvent[])base.EndInvoke("GetRidesBookRideDetailData", objArray1, result);
            }

            /// <summary>
            /// Ends the get rides with lazy data.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public RidesBookRide[] EndGetRidesWithLazyData(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (RidesBookRide[])base.EndInvoke("GetRidesWithLazyData", objArray1, result);
            }

            /// <summary>
            /// Ends the login.
            /// </summary>
            /// <param name="extUser">The ext user.</param>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public bool EndLogin(out WebUser extUser, IAsyncResult result)
            {
                // Login returns a flag and one out parameter, the logged-in user, so exactly one
                // slot is needed.
                object[] objArray1 = new object[1];
                // The user is read only after EndInvoke returns. If the call fails, the exception
                // leaves extUser unassigned at the call site.
                bool flag1 = (bool)base.EndInvoke("Login", objArray1, result);
                // The user value may be null, for example when the flag reports a failed login.
                // Callers should test the flag before they use extUser.
                extUser = (WebUser)objArray1[0];
                return flag1;
            }

            /// <summary>
            /// Ends the logout.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public bool EndLogout(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // Unboxing to bool throws a NullReferenceException if the reply carries no value.
                // The same holds for every bool and Guid result in this class.
                return (bool)base.EndInvoke("Logout", objArray1, result);
            }

            /// <summary>
            /// Ends the read all sent SMS records.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public SentSMSRecord[] EndReadAllSentSMSRecords(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (SentSMSRecord[]) base.EndInvoke("ReadAllSentSMSRecords", objArray1, result);
            }

            /// <summary>
            /// Ends the read custom place name definitions.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public CustomPlaceNameDefinition[] EndReadCustomPlaceNameDefinitions(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (CustomPlaceNameDefinition[]) base.EndInvoke("ReadCustomPlaceNameDefinitions", objArray1, result);
            }

            /// <summary>
            /// Ends the read route.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public GuardedRouteData EndReadRoute(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (GuardedRouteData) base.EndInvoke("ReadRoute", objArray1, result);
            }

            /// <summary>
            /// Ends the server connection test.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public bool EndServerConnectionTest(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (bool) base.EndInvoke("ServerConnectionTest", objArray1, result);
            }

            /// <summary>
            /// Ends the set custom place naming user ID for devices.
            /// </summary>
            /// <param name="result">The result.</param>
            public void EndSetCustomPlaceNamingUserIDForDevices(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("SetCustomPlaceNamingUserIDForDevices", objArray1, result);
            }

            /// <summary>
            /// Ends the start callback.
            /// </summary>
            /// <param name="result">The result.</param>
            public void EndStartCallback(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("StartCallback", objArray1, result);
            }

            /// <summary>
            /// Ends the update custom place name definition.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public CustomPlaceNameDefinition EndUpdateCustomPlaceNameDefinition(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (CustomPlaceNameDefinition) base.EndInvoke("UpdateCustomPlaceNameDefinition", objArray1, result);
            }

            /// <summary>
            /// Ends the update route.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public GuardedRouteData EndUpdateRoute(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (GuardedRouteData) base.EndInvoke("UpdateRoute", objArray1, result);
            }

            /// <summary>
            /// Ends the delete route.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public Guid EndDeleteRoute(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // The deleted route's ID is returned as a boxed Guid and must be unboxed to
                // exactly Guid. A different value type in the reply would raise an
                // InvalidCastException.
                return (Guid)base.EndInvoke("DeleteRoute", objArray1, result);
            }

            /// <summary>
            /// Begins the delete route.
            /// </summary>
            /// <param name="extRouteID">The ext route ID.</param>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginDeleteRoute(Guid extRouteID, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRouteID };
                return base.BeginInvoke("DeleteRoute", objArray1, callback, asyncState);
            }

            /// <summary>
            /// Ends the create route by existing rides book archive data and get all routes for user.
            /// </summary>
            /// <param name="result">The result.</param>
            /// <returns></returns>
            public GuardedRouteData[] EndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // Only the End half of this operation appears in this class. The name string must
                // still match the one used by whichever BeginInvoke started the call.
                return (GuardedRouteData[])base.EndInvoke("CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser", objArray1, result);
            }

            /// <summary>
            /// Begins the get subordinate users.
            /// </summary>
            /// <param name="callback">The callback.</param>
            /// <param name="asyncState">State of the async.</param>
            /// <returns></returns>
            public IAsyncResult BeginGetSubordinateUsers(AsyncCallback callback, object asyncState)
            {
                return base.BeginInvoke("GetSubordinateUsers", new object[0], callback, asyncState);
            }

            /// <summary>
            /// End GetSubordinateUsers
            /// </summary>
            /// <param name="result"></param>
            public WebUser[] EndGetSubordinateUsers(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (WebUser[])base.EndInvoke("GetSubordinateUsers", objArray1, result);
            }
            /// <summary>
            /// GetSubordinateUser
            /// </summary>
            /// <param name="extUserID"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginGetSubordinateUser(Guid extUserID, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extUserID };
                return base.BeginInvoke("GetSubordinateUser", objArray1, callback, asyncState);
            }
            /// <summary>
            /// End GetSubordinateUser
            /// </summary>
            /// <param name="result"></param>
            public WebUser EndGetSubordinateUser(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (WebUser)base.EndInvoke("GetSubordinateUser", objArray1, result);
            }
            /// <summary>
            /// AddUser
            /// </summary>
            /// <param name="extParetnUserId"></param>
            /// <param name="extUser"></param>
            /// <param name="extUserPassword"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginAddUser(Guid extParetnUserId, WebUser extUser, string extUserPassword,  AsyncCallback callback, object asyncState)
            {
                // The password travels as a plain string argument, so its protection depends on
                // the binding's transport security. The parent ID comes first, matching the
                // contract order of AddUser.
                object[] objArray1 = new object[] { extParetnUserId, extUser, extUserPassword };
                return base.BeginInvoke("AddUser", objArray1, callback, asyncState);
            }
            /// <summary>
            /// End AddUser
            /// </summary>
            /// <param name="result"></param>
            public bool EndAddUser(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // True or false is the server's report on whether the user was added. A transport
                // or service fault arrives as an exception instead.
                return  (bool)base.EndInvoke("AddUser", objArray1, result);
            }
            /// <summary>
            /// BeginUpdateUser
            /// </summary>
            /// <param name="extParentUserID"></param>
            /// <param name="extUser"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginUpdateUser(Guid extParentUserID, WebUser extUser, AsyncCallback callback, object asyncState)
            {
                // The parent user ID comes before the user itself, in the same order as AddUser
                // but with no password argument.
                object[] objArray1 = new object[] { extParentUserID, extUser };
                return base.BeginInvoke("UpdateUser", objArray1, callback, asyncState);
            }
            /// <summary>
            /// End UpdateUser
            /// </summary>
            /// <param name="result"></param>
            public void EndUpdateUser(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("UpdateUser", objArray1, result);
            }
            /// <summary>
            /// Begin DeleteUser
            /// </summary>
            /// <param name="extUserId"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginDeleteUser(Guid extUserId, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extUserId };
                return base.BeginInvoke("DeleteUser", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End DeleteUser
            /// </summary>
            /// <param name="result"></param>
            public void EndDeleteUser(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("DeleteUser", objArray1, result);
            }

            /// <summary>
            /// Get all drivers
            /// </summary>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginGetAllDrivers(AsyncCallback callback, object asyncState)
            {
                return base.BeginInvoke("GetAllDrivers", new object[0], callback, asyncState);
            }

            /// <summary>
            /// Get all drivers
            /// </summary>
            /// <param name="result"></param>
            public RidesBookDriver[] EndGetAllDrivers(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (RidesBookDriver[])base.EndInvoke("GetAllDrivers", objArray1, result);
            }
            /// <summary>
            /// GetSubordinateDrivers
            /// </summary>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginGetSubordinateDrivers(AsyncCallback callback, object asyncState)
            {
                return base.BeginInvoke("GetSubordinateDrivers", new object[0], callback, asyncState);
            }
            /// <summary>
            /// End GetSubordinateDrivers
            /// </summary>
            /// <param name="result"></param>
            public RidesBookDriver[] EndGetSubordinateDrivers(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (RidesBookDriver[])base.EndInvoke("GetSubordinateDrivers", objArray1, result);
            }
            /// <summary>
            /// AddDriver
            /// </summary>
            /// <param name="extDriver"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginAddDriver(RidesBookDriver extDriver, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extDriver };
                return base.BeginInvoke("AddDriver", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End AddDriver
            /// </summary>
            /// <param name="result"></param>
            public void EndAddDriver(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("AddDriver", objArray1, result);
            }

            /// <summary>
            /// AddDriverFictiousDriverCardID
            /// </summary>
            /// <param name="driverName"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginAddDriverFictiousDriverCardID(string driverName, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { driverName };
                // Only the driver name is sent. No card ID is passed by the client for this
                // operation.
                return base.BeginInvoke("AddDriverFictiousDriverCardID", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End AddDriverFictiousDriverCardID
            /// </summary>
            /// <param name="result"></param>
            public void EndAddDriverFictiousDriverCardID(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("AddDriverFictiousDriverCardID", objArray1, result);
            }

            /// <summary>
            /// UpdateDriver
            /// </summary>
            /// <param name="extDriver"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginUpdateDriver(RidesBookDriver extDriver, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extDriver };
                return base.BeginInvoke("UpdateDriver", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End UpdateDriver
            /// </summary>
            /// <param name="result"></param>
            public void EndUpdateDriver(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("UpdateDriver", objArray1, result);
            }

            /// <summary>
            /// DeleteDriver
            /// </summary>
            /// <param name="extDriverID"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginDeleteDriver(Guid extDriverID, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extDriverID };
                return base.BeginInvoke("DeleteDriver", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End DeleteDriver
            /// </summary>
            /// <param name="result"></param>
            public void EndDeleteDriver(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("DeleteDriver", objArray1, result);
            }

            /// <summary>
            /// ChangeUserPassword
            /// </summary>
            /// <param name="extUserId"></param>
            /// <param name="extOldPassword"></param>
            /// <param name="extNewPassword"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginChangeUserPassword(Guid extUserId,  string extOldPassword, string extNewPassword, AsyncCallback callback, object asyncState)
            {
                // The old password comes before the new one. Both are strings, so swapping them
                // would still compile and serialize without any error.
                object[] objArray1 = new object[] { extUserId, extOldPassword,extNewPassword };
                return base.BeginInvoke("ChangeUserPassword", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End ChangeUserPassword
            /// </summary>
            /// <param name="result"></param>
            public void EndChangeUserPassword(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("ChangeUserPassword", objArray1, result);
            }

            /// <summary>
            /// SetUserPassword
            /// </summary>
            /// <param name="extUserId"></param>
            /// <param name="extPassword"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param> 
            public IAsyncResult BeginSetUserPassword(Guid extUserId, string extPassword, AsyncCallback callback, object asyncState)
            {
                // Unlike ChangeUserPassword, no old password is sent here.
                object[] objArray1 = new object[] { extUserId, extPassword };
                return base.BeginInvoke("SetUserPassword", objArray1, callback, asyncState);
            }

            /// <summary>
            /// End SetUserPassword
            /// </summary>
            /// <param name="result"></param>
            public void EndSetUserPassword(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                base.EndInvoke("SetUserPassword", objArray1, result);
            }

            //
            // export functions
            //

            /// <summary>
            /// BeginExportRides
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceId"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginExportRides(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                // The format comes first in every single-device export, followed by the device,
                // then the interval start and end.
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("ExportRides", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndExportRides
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public string EndExportRides(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // The export result is returned as one string. Its content depends on the
                // requested format, and it is null if the server sends nothing.
                return (string)base.EndInvoke("ExportRides", objArray1, result);
            }

            /// <summary>
            /// BeginBulkExportRides
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceIDs"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginBulkExportRides(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                // The bulk variants take an array of device IDs in the position of the single
                // device ID. Sending an empty or null array is passed through unchanged.
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("BulkExportRides", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndBulkExportRides
            /// </summary>
            /// <param name="result"></param>
            public string EndBulkExportRides(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("BulkExportRides", objArray1, result);
            }

            /// <summary>
            /// BeginExportDays
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceId"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginExportDays(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("ExportDays", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndExportDays
            /// </summary>
            /// <param name="result"></param>
            public string EndExportDays(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("ExportDays", objArray1, result);
            }

            /// <summary>
            /// BeginBulkExportDays
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceIDs"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginBulkExportDays(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("BulkExportDays", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndBulkExportDays
            /// </summary>
            /// <param name="result"></param>
            public string EndBulkExportDays(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("BulkExportDays", objArray1, result);
            }

            /// <summary>
            /// BeginExportMonths
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceId"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginExportMonths(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("ExportMonths", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndExportMonths
            /// </summary>
            /// <param name="result"></param>
            public string EndExportMonths(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("ExportMonths", objArray1, result);
            }

            /// <summary>
            /// BeginBulkExportMonths
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceIDs"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginBulkExportMonths(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("BulkExportMonths", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndBulkExportMonths
            /// </summary>
            /// <param name="result"></param>
            public string EndBulkExportMonths(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("BulkExportMonths", objArray1, result);
            }

            /// <summary>
            /// BeginExportEngineCounter
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceId"></param>
            /// <param name="extEngineCounterInput"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginExportEngineCounter(ExportFormat extRequestedFormat, Guid extDeviceId, byte extEngineCounterInput, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                // The engine counter input is a byte, so it holds values from 0 to 255. It sits
                // between the device ID and the interval, and that position must stay in step with
                // the contract.
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceId, extEngineCounterInput,extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("ExportEngineCounter", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndExportEngineCounter
            /// </summary>
            /// <param name="result"></param>
            public string EndExportEngineCounter(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("ExportEngineCounter", objArray1, result);
            }

            /// <summary>
            /// BeginBulkExportEngineCounter
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceIDs"></param>
            /// <param name="extEngineCounterInput"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginBulkExportEngineCounter(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, byte extEngineCounterInput,DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                // This has the same layout as ExportEngineCounter, but with an array of devices.
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceIDs, extEngineCounterInput, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("BulkExportEngineCounter", objArray1, callback, asyncState);
            }
            /// <summary>
            /// EndBulkExportEngineCounter
            /// </summary>
            /// <param name="result"></param>
            public string EndBulkExportEngineCounter(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("BulkExportEngineCounter", objArray1, result);
            }

            /// <summary>
            /// BeginExportRidesThroughState
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceId"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginExportRidesThroughState(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("ExportRidesThroughState", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndExportRidesThroughState
            /// </summary>
            /// <param name="result"></param>
            public string EndExportRidesThroughState(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("ExportRidesThroughState", objArray1, result);
            }

            /// <summary>
            /// BeginBulkExportRidesThroughState
            /// </summary>
            /// <param name="extRequestedFormat"></param>
            /// <param name="extDeviceIDs"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginBulkExportRidesThroughState(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                object[] objArray1 = new object[] { extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("BulkExportRidesThroughState", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndBulkExportRidesThroughState
            /// </summary>
            /// <param name="result"></param>
            public string EndBulkExportRidesThroughState(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                return (string)base.EndInvoke("BulkExportRidesThroughState", objArray1, result);
            }

            /// <summary>
            /// BeginBulkExportRidesAllVehiclesToOneFile
            /// </summary>
            /// <param name="extDeviceIDs"></param>
            /// <param name="extIntervalBegin"></param>
            /// <param name="extIntervalEnd"></param>
            /// <param name="callback"></param>
            /// <param name="asyncState"></param>
            public IAsyncResult BeginBulkExportRidesAllVehiclesToOneFile(Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, AsyncCallback callback, object asyncState)
            {
                // This export has no format argument, so the array holds only the devices and the
                // interval. Its slot 0 is the device array, not a format.
                object[] objArray1 = new object[] { extDeviceIDs, extIntervalBegin, extIntervalEnd };
                return base.BeginInvoke("BulkExportRidesAllVehiclesToOneFile", objArray1, callback, asyncState);
            }

            /// <summary>
            /// EndBulkExportRidesAllVehiclesToOneFile
            /// </summary>
            /// <param name="result"></param>
            public string EndBulkExportRidesAllVehiclesToOneFile(IAsyncResult result)
            {
                object[] objArray1 = new object[0];
                // All vehicles are returned in a single string. The cast to string accepts null.
                return (string)base.EndInvoke("BulkExportRidesAllVehiclesToOneFile", objArray1, result);
            }
        }
    }
}
