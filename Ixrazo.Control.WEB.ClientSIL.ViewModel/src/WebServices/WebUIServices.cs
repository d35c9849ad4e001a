namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebServices.WebUIServices", CallbackContract=typeof(WebUIServicesCallback))]
    public interface WebUIServices {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveAndOnLineByBaseStationLeavin" +
            "g", ReplyAction="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveAndOnLineByBaseStationLeavin" +
            "gResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveAndOnLineByBaseStationLeavin" +
            "gGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.Guid extDeviceID, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveByBaseStationForDate", ReplyAction="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveByBaseStationForDateRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveByBaseStationForDateGenera" +
            "lFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetDeviceStatesArchiveByBaseStationForDate(System.Guid extDeviceID, System.DateTime extDate, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesArchiveByBaseStationForDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddAutomaticExportItem", ReplyAction="http://tempuri.org/WebUIServices/AddAutomaticExportItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddAutomaticExportItemGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginAddAutomaticExportItem(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extNewItem, System.AsyncCallback callback, object asyncState);
        
        void EndAddAutomaticExportItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateAutomaticExportItem", ReplyAction="http://tempuri.org/WebUIServices/UpdateAutomaticExportItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateAutomaticExportItemGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateAutomaticExportItem(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extItem, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateAutomaticExportItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteAutomaticExportItem", ReplyAction="http://tempuri.org/WebUIServices/DeleteAutomaticExportItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteAutomaticExportItemGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteAutomaticExportItem(System.Guid extItemID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteAutomaticExportItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadAllAutomaticExportItems", ReplyAction="http://tempuri.org/WebUIServices/ReadAllAutomaticExportItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadAllAutomaticExportItemsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadAllAutomaticExportItems(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem[] EndReadAllAutomaticExportItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetAutomaticExportItem", ReplyAction="http://tempuri.org/WebUIServices/GetAutomaticExportItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetAutomaticExportItemGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetAutomaticExportItem(System.Guid extItemID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem EndGetAutomaticExportItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetAutomaticallyExportedFilesInfo", ReplyAction="http://tempuri.org/WebUIServices/GetAutomaticallyExportedFilesInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetAutomaticallyExportedFilesInfoGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetAutomaticallyExportedFilesInfo(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.AutomaticallyExportedFileInfo[] EndGetAutomaticallyExportedFilesInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateNewAutoExportedDataForDownloadReminderTi" +
            "meGMT", ReplyAction="http://tempuri.org/WebUIServices/UpdateNewAutoExportedDataForDownloadReminderTi" +
            "meGMTResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateNewAutoExportedDataForDownloadReminderTi" +
            "meGMTGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ChangeCustomEmailSenderAddress", ReplyAction="http://tempuri.org/WebUIServices/ChangeCustomEmailSenderAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ChangeCustomEmailSenderAddressGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginChangeCustomEmailSenderAddress(System.Guid extUserId, string extCustomEmailSenderAddress, System.AsyncCallback callback, object asyncState);
        
        void EndChangeCustomEmailSenderAddress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDeviceSMSNotificationLimit", ReplyAction="http://tempuri.org/WebUIServices/UpdateDeviceSMSNotificationLimitResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDeviceSMSNotificationLimitGeneralFaultF" +
            "ault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDeviceSMSNotificationLimit(System.Guid extDeviceId, int extDeviceSMSNotificationLimit, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDeviceSMSNotificationLimit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadOwnedAndSharedRoutes", ReplyAction="http://tempuri.org/WebUIServices/ReadOwnedAndSharedRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadOwnedAndSharedRoutesGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadOwnedAndSharedRoutes(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] EndReadOwnedAndSharedRoutes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/CreateRoutesAndGetAllRoutesForUser", ReplyAction="http://tempuri.org/WebUIServices/CreateRoutesAndGetAllRoutesForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/CreateRoutesAndGetAllRoutesForUserGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginCreateRoutesAndGetAllRoutesForUser(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extNewRoutes, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] EndCreateRoutesAndGetAllRoutesForUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/CreateRouteByExistingRidesBookArchiveDataAndGetAll" +
            "RoutesForUser", ReplyAction="http://tempuri.org/WebUIServices/CreateRouteByExistingRidesBookArchiveDataAndGetAll" +
            "RoutesForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/CreateRouteByExistingRidesBookArchiveDataAndGetAll" +
            "RoutesForUserGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(System.Guid extDeviceID, System.DateTime extArchiveDataBegin, System.DateTime extArchiveDataEnd, string extDescription, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] EndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ChangeDeviceRoutesConfiguration", ReplyAction="http://tempuri.org/WebUIServices/ChangeDeviceRoutesConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ChangeDeviceRoutesConfigurationGeneralFaultFa" +
            "ult", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginChangeDeviceRoutesConfiguration(System.Guid extDeviceID, Ixrazo.Control.Interface.MILAVIK.GuardedRouteConfig extRoutesConfiguration, System.AsyncCallback callback, object asyncState);
        
        void EndChangeDeviceRoutesConfiguration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadRoute", ReplyAction="http://tempuri.org/WebUIServices/ReadRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadRouteGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadRoute(System.Guid extRouteID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData EndReadRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateRoute", ReplyAction="http://tempuri.org/WebUIServices/UpdateRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateRouteGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateRoute(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData EndUpdateRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteRoute", ReplyAction="http://tempuri.org/WebUIServices/DeleteRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteRouteGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteRoute(System.Guid extRouteID, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndDeleteRoute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadCustomPlaceNameDefinitions", ReplyAction="http://tempuri.org/WebUIServices/ReadCustomPlaceNameDefinitionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadCustomPlaceNameDefinitionsGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadCustomPlaceNameDefinitions(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] EndReadCustomPlaceNameDefinitions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/CreateCustomPlaceNameDefinition", ReplyAction="http://tempuri.org/WebUIServices/CreateCustomPlaceNameDefinitionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/CreateCustomPlaceNameDefinitionGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginCreateCustomPlaceNameDefinition(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition EndCreateCustomPlaceNameDefinition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateCustomPlaceNameDefinition", ReplyAction="http://tempuri.org/WebUIServices/UpdateCustomPlaceNameDefinitionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateCustomPlaceNameDefinitionGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateCustomPlaceNameDefinition(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition EndUpdateCustomPlaceNameDefinition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteCustomPlaceNameDefinition", ReplyAction="http://tempuri.org/WebUIServices/DeleteCustomPlaceNameDefinitionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteCustomPlaceNameDefinitionGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteCustomPlaceNameDefinition(System.Guid extPlaceNameDefinitionID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteCustomPlaceNameDefinition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/SetCustomPlaceNamingUserIDForDevices", ReplyAction="http://tempuri.org/WebUIServices/SetCustomPlaceNamingUserIDForDevicesRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/SetCustomPlaceNamingUserIDForDevicesGeneralFau" +
            "ltFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginSetCustomPlaceNamingUserIDForDevices(System.Guid extCustomPlaceNamingUserID, System.Guid[] extDevIDs, System.AsyncCallback callback, object asyncState);
        
        void EndSetCustomPlaceNamingUserIDForDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadAllSentSMSRecords", ReplyAction="http://tempuri.org/WebUIServices/ReadAllSentSMSRecordsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadAllSentSMSRecordsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadAllSentSMSRecords(System.Guid extUserID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.SentSMSRecord[] EndReadAllSentSMSRecords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ServerConnectionTest", ReplyAction="http://tempuri.org/WebUIServices/ServerConnectionTestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ServerConnectionTestGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginServerConnectionTest(System.AsyncCallback callback, object asyncState);
        
        bool EndServerConnectionTest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/Login", ReplyAction="http://tempuri.org/WebUIServices/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/LoginGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginLogin(System.AsyncCallback callback, object asyncState);
        
        bool EndLogin(out Ixrazo.Control.Interface.MILAVIK.WebUser extUser, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/StartCallback", ReplyAction="http://tempuri.org/WebUIServices/StartCallbackResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/StartCallbackGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginStartCallback(System.AsyncCallback callback, object asyncState);
        
        void EndStartCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/Logout", ReplyAction="http://tempuri.org/WebUIServices/LogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/LogoutGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);
        
        bool EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetRidesBookData", ReplyAction="http://tempuri.org/WebUIServices/GetRidesBookDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetRidesBookDataGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetRidesBookData(System.Guid extDeviceId, System.Nullable<System.DateTime> extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        bool EndGetRidesBookData(out Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] extRides, out Ixrazo.Control.Interface.MILAVIK.RidesBookDay[] extDays, out Ixrazo.Control.Interface.MILAVIK.RidesBookMonth[] extMonths, out Ixrazo.Control.Interface.MILAVIK.RidesBookEngineCounter[] extEngineCounters, out Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughState[] extRidesThroughState, out Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStateSum[] extRidesThroughStateSUM, out Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStatePerDay[] extRidesThroughStatePerDay, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetRidesWithLazyData", ReplyAction="http://tempuri.org/WebUIServices/GetRidesWithLazyDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetRidesWithLazyDataGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetRidesWithLazyData(System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] EndGetRidesWithLazyData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetRidesBookAvailableMonths", ReplyAction="http://tempuri.org/WebUIServices/GetRidesBookAvailableMonthsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetRidesBookAvailableMonthsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetRidesBookAvailableMonths(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookAvailableMonth[] EndGetRidesBookAvailableMonths(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetRidesBookRideDetailData", ReplyAction="http://tempuri.org/WebUIServices/GetRidesBookRideDetailDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetRidesBookRideDetailDataGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetRidesBookRideDetailData(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRecorderSXMFormatEvent[] EndGetRidesBookRideDetailData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetDeviceStatesArchive", ReplyAction="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetDeviceStatesArchiveGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetDeviceStatesArchive(System.Guid extDeviceID, System.DateTime extDataBegin, System.DateTime extDataEnd, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesArchive(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetSubordinateUsers", ReplyAction="http://tempuri.org/WebUIServices/GetSubordinateUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetSubordinateUsersGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetSubordinateUsers(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WebUser[] EndGetSubordinateUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetSubordinateUser", ReplyAction="http://tempuri.org/WebUIServices/GetSubordinateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetSubordinateUserGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetSubordinateUser(System.Guid extUserID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WebUser EndGetSubordinateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddUser", ReplyAction="http://tempuri.org/WebUIServices/AddUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddUserGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginAddUser(System.Guid extParetnUserId, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, string extUserPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndAddUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateUser", ReplyAction="http://tempuri.org/WebUIServices/UpdateUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateUserGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateUser(System.Guid extParentUserID, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteUser", ReplyAction="http://tempuri.org/WebUIServices/DeleteUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteUserGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteUser(System.Guid extUserId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetAllDrivers", ReplyAction="http://tempuri.org/WebUIServices/GetAllDriversResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetAllDriversGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetAllDrivers(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookDriver[] EndGetAllDrivers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetSubordinateDrivers", ReplyAction="http://tempuri.org/WebUIServices/GetSubordinateDriversResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetSubordinateDriversGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetSubordinateDrivers(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookDriver[] EndGetSubordinateDrivers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddDriver", ReplyAction="http://tempuri.org/WebUIServices/AddDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddDriverGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginAddDriver(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver, System.AsyncCallback callback, object asyncState);
        
        void EndAddDriver(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddDriverFictiousDriverCardID", ReplyAction="http://tempuri.org/WebUIServices/AddDriverFictiousDriverCardIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddDriverFictiousDriverCardIDGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginAddDriverFictiousDriverCardID(string driverName, System.AsyncCallback callback, object asyncState);
        
        void EndAddDriverFictiousDriverCardID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDriver", ReplyAction="http://tempuri.org/WebUIServices/UpdateDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDriverGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDriver(Ixrazo.Control.Interface.MILAVIK.RidesBookDriver extDriver, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDriver(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteDriver", ReplyAction="http://tempuri.org/WebUIServices/DeleteDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteDriverGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteDriver(System.Guid extDriverID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteDriver(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ChangeUserPassword", ReplyAction="http://tempuri.org/WebUIServices/ChangeUserPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ChangeUserPasswordGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginChangeUserPassword(System.Guid extUserId, string extOldPassword, string extNewPassword, System.AsyncCallback callback, object asyncState);
        
        void EndChangeUserPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/SetUserPassword", ReplyAction="http://tempuri.org/WebUIServices/SetUserPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/SetUserPasswordGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginSetUserPassword(System.Guid extUserId, string extPassword, System.AsyncCallback callback, object asyncState);
        
        void EndSetUserPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ExportRides", ReplyAction="http://tempuri.org/WebUIServices/ExportRidesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ExportRidesGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginExportRides(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndExportRides(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportRides", ReplyAction="http://tempuri.org/WebUIServices/BulkExportRidesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportRidesGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportRides(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportRides(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ExportDays", ReplyAction="http://tempuri.org/WebUIServices/ExportDaysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ExportDaysGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginExportDays(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndExportDays(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportDays", ReplyAction="http://tempuri.org/WebUIServices/BulkExportDaysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportDaysGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportDays(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportDays(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ExportMonths", ReplyAction="http://tempuri.org/WebUIServices/ExportMonthsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ExportMonthsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginExportMonths(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndExportMonths(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportMonths", ReplyAction="http://tempuri.org/WebUIServices/BulkExportMonthsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportMonthsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportMonths(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportMonths(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ExportEngineCounter", ReplyAction="http://tempuri.org/WebUIServices/ExportEngineCounterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ExportEngineCounterGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginExportEngineCounter(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndExportEngineCounter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportEngineCounter", ReplyAction="http://tempuri.org/WebUIServices/BulkExportEngineCounterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportEngineCounterGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportEngineCounter(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportEngineCounter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ExportRidesThroughState", ReplyAction="http://tempuri.org/WebUIServices/ExportRidesThroughStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ExportRidesThroughStateGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginExportRidesThroughState(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndExportRidesThroughState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportRidesThroughState", ReplyAction="http://tempuri.org/WebUIServices/BulkExportRidesThroughStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportRidesThroughStateGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportRidesThroughState(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportRidesThroughState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportRidesAllVehiclesToOneFile", ReplyAction="http://tempuri.org/WebUIServices/BulkExportRidesAllVehiclesToOneFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportRidesAllVehiclesToOneFileGeneralFau" +
            "ltFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportRidesAllVehiclesToOneFile(System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportRidesAllVehiclesToOneFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BulkExportRidesPerUser", ReplyAction="http://tempuri.org/WebUIServices/BulkExportRidesPerUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BulkExportRidesPerUserGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBulkExportRidesPerUser(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState);
        
        string EndBulkExportRidesPerUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ExportDevicesPerUserAndSubordinatedUsers", ReplyAction="http://tempuri.org/WebUIServices/ExportDevicesPerUserAndSubordinatedUsersRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ExportDevicesPerUserAndSubordinatedUsersGene" +
            "ralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginExportDevicesPerUserAndSubordinatedUsers(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.AsyncCallback callback, object asyncState);
        
        string EndExportDevicesPerUserAndSubordinatedUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/SendDevicePositionRequest", ReplyAction="http://tempuri.org/WebUIServices/SendDevicePositionRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/SendDevicePositionRequestGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDeviceRxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDeviceTxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice_CR_ACK_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEventWithArchiveState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRecorderSXMFormatEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceTxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice_SET_ACCESS_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceTxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice_OR_ONE_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice_Awb_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice_Awb_ChangeOut_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice_Awb_BoolValue_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.TeltonikaWatchedDeviceUDPTxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.TeltonikaWatchedDeviceUDP_AVL_ACK_TxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.Etloc50WatchedDeviceRecorderDataRequestTxEvent))]
        System.IAsyncResult BeginSendDevicePositionRequest(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent EndSendDevicePositionRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetDeviceExtendedConfig", ReplyAction="http://tempuri.org/WebUIServices/GetDeviceExtendedConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetDeviceExtendedConfigGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.CytedorWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.UniversalWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMWatchedDeviceExtendedConfig))]
        System.IAsyncResult BeginGetDeviceExtendedConfig(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig EndGetDeviceExtendedConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetNewerThanDeviceExtendedConfig", ReplyAction="http://tempuri.org/WebUIServices/GetNewerThanDeviceExtendedConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetNewerThanDeviceExtendedConfigGeneralFault" +
            "Fault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetNewerThanDeviceExtendedConfig(System.DateTime extLastExtendeConfigDbVersion, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="extExtendedConfigurations")]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig[] EndGetNewerThanDeviceExtendedConfig(out bool extCompleted, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDeviceExtendedConfig", ReplyAction="http://tempuri.org/WebUIServices/UpdateDeviceExtendedConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDeviceExtendedConfigGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.CytedorWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.UniversalWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMWatchedDeviceExtendedConfig))]
        System.IAsyncResult BeginUpdateDeviceExtendedConfig(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDeviceExtendedConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDeviceFuelVolumePerOneTick", ReplyAction="http://tempuri.org/WebUIServices/UpdateDeviceFuelVolumePerOneTickResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDeviceFuelVolumePerOneTickGeneralFaultF" +
            "ault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDeviceFuelVolumePerOneTick(System.Guid extDeviceId, float extFuelVolumePerOneTickCm3, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDeviceFuelVolumePerOneTick(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ApplyManualMileageReading", ReplyAction="http://tempuri.org/WebUIServices/ApplyManualMileageReadingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ApplyManualMileageReadingGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginApplyManualMileageReading(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage extMileage, System.AsyncCallback callback, object asyncState);
        
        void EndApplyManualMileageReading(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadDeviceMileages", ReplyAction="http://tempuri.org/WebUIServices/ReadDeviceMileagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadDeviceMileagesGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadDeviceMileages(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage[] EndReadDeviceMileages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteDeviceAllMileages", ReplyAction="http://tempuri.org/WebUIServices/DeleteDeviceAllMileagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteDeviceAllMileagesGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteDeviceAllMileages(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteDeviceAllMileages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateWEBUserGUISettings", ReplyAction="http://tempuri.org/WebUIServices/UpdateWEBUserGUISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateWEBUserGUISettingsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateWEBUserGUISettings(Ixrazo.Control.Interface.MILAVIK.WebGUISettings extGUISettings, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateWEBUserGUISettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDevicePermissions", ReplyAction="http://tempuri.org/WebUIServices/UpdateDevicePermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDevicePermissionsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDevicePermissions(System.Guid extDeviceId, bool extDevicePermissionsValid, Ixrazo.Control.Interface.MILAVIK.DevicePermision[] extDevicePermissions, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDevicePermissions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDeviceBasicConfig", ReplyAction="http://tempuri.org/WebUIServices/UpdateDeviceBasicConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDeviceBasicConfigGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDeviceBasicConfig(System.Guid extDeviceId, string extDescription, bool extUserAlarmNotificationSMSEnabled, string extUserAlarmNotificationSMSTemplate, string extUserAlarmNotificationSMSTlfNumber1, string extUserAlarmNotificationSMSTlfNumber2, bool extUserAlarmNotificationEmailEnabled, string extUserAlarmNotificationEmailSubjectTemplate, string extUserAlarmNotificationEmailBodyTemplate, string extUserAlarmNotificationEmail1, string extUserAlarmNotificationEmail2, bool extMergeRelatedRides, int extMergeRelatedRidesIntervalS, bool extUserEvent_2_NotificationSMSEnabled, string extUserEvent_2_NotificationSMSTemplate, string extUserEvent_2_NotificationSMSTlfNumber1, string extUserEvent_2_NotificationSMSTlfNumber2, bool extUserEvent_3_NotificationSMSEnabled, string extUserEvent_3_NotificationSMSTemplate, string extUserEvent_3_NotificationSMSTlfNumber1, string extUserEvent_3_NotificationSMSTlfNumber2, bool extUserEvent_4_NotificationSMSEnabled, string extUserEvent_4_NotificationSMSTemplate, string extUserEvent_4_NotificationSMSTlfNumber1, string extUserEvent_4_NotificationSMSTlfNumber2, bool extApplyManualMileageReadingForNewRides, bool extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, string extSpeedLimitNotificationEmailSubjectTemplate, string extSpeedLimitNotificationEmailBodyTemplate, string extSpeedLimitNotificationEmailAddress1, string extSpeedLimitNotificationEmailAddress2, bool extUserEvent_3_NotificationEmailEnabled, string extUserEvent_3_NotificationEmailSubjectTemplate, string extUserEvent_3_NotificationEmailBodyTemplate, string extUserEvent_3_NotificationEmailAddress1, string extUserEvent_3_NotificationEmailAddress2, bool extUserEvent_4_NotificationEmailEnabled, string extUserEvent_4_NotificationEmailSubjectTemplate, string extUserEvent_4_NotificationEmailBodyTemplate, string extUserEvent_4_NotificationEmailAddress1, string extUserEvent_4_NotificationEmailAddress2, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km, string extRegNo, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDeviceBasicConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetAllReportedAppointmentsForCurrentUser", ReplyAction="http://tempuri.org/WebUIServices/GetAllReportedAppointmentsForCurrentUserRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetAllReportedAppointmentsForCurrentUserGenera" +
            "lFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetAllReportedAppointmentsForCurrentUser(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[] EndGetAllReportedAppointmentsForCurrentUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetReportedAppointment", ReplyAction="http://tempuri.org/WebUIServices/GetReportedAppointmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetReportedAppointmentGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetReportedAppointment(System.Guid extAppointmentId, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.ReportedAppointment EndGetReportedAppointment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/CreateNewReportedAppointment", ReplyAction="http://tempuri.org/WebUIServices/CreateNewReportedAppointmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/CreateNewReportedAppointmentGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginCreateNewReportedAppointment(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extNewAppointment, System.AsyncCallback callback, object asyncState);
        
        void EndCreateNewReportedAppointment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateReportedAppointment", ReplyAction="http://tempuri.org/WebUIServices/UpdateReportedAppointmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateReportedAppointmentGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateReportedAppointment(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extAppointment, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateReportedAppointment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteReportedAppointment", ReplyAction="http://tempuri.org/WebUIServices/DeleteReportedAppointmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteReportedAppointmentGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteReportedAppointment(System.Guid extAppointmentId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteReportedAppointment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateReportedAppointmentUserNoticeDateGMT", ReplyAction="http://tempuri.org/WebUIServices/UpdateReportedAppointmentUserNoticeDateGMTRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateReportedAppointmentUserNoticeDateGMTGener" +
            "alFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateReportedAppointmentUserNoticeDateGMT(System.AsyncCallback callback, object asyncState);
        
        void EndUpdateReportedAppointmentUserNoticeDateGMT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateNewFunctionUserNoticeTimeGMT", ReplyAction="http://tempuri.org/WebUIServices/UpdateNewFunctionUserNoticeTimeGMTResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateNewFunctionUserNoticeTimeGMTGeneralFaultF" +
            "ault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateNewFunctionUserNoticeTimeGMT(System.AsyncCallback callback, object asyncState);
        
        void EndUpdateNewFunctionUserNoticeTimeGMT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdatUserHelpViewedLastTimeGMT", ReplyAction="http://tempuri.org/WebUIServices/UpdatUserHelpViewedLastTimeGMTResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdatUserHelpViewedLastTimeGMTGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdatUserHelpViewedLastTimeGMT(System.AsyncCallback callback, object asyncState);
        
        void EndUpdatUserHelpViewedLastTimeGMT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/SetNewWebNotificationNoticeConfirmationTimeGMT", ReplyAction="http://tempuri.org/WebUIServices/SetNewWebNotificationNoticeConfirmationTimeGMTRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/SetNewWebNotificationNoticeConfirmationTime" +
            "GMTGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginSetNewWebNotificationNoticeConfirmationTimeGMT(System.AsyncCallback callback, object asyncState);
        
        void EndSetNewWebNotificationNoticeConfirmationTimeGMT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ChangeNewsletterSettings", ReplyAction="http://tempuri.org/WebUIServices/ChangeNewsletterSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ChangeNewsletterSettingsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginChangeNewsletterSettings(bool extNewsletterActive, string extNewsletterEmail, System.AsyncCallback callback, object asyncState);
        
        void EndChangeNewsletterSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/PrepareRidesBookRideDetailDataOnExternalWEBasKML", ReplyAction="http://tempuri.org/WebUIServices/PrepareRidesBookRideDetailDataOnExternalWEBasKMLResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/PrepareRidesBookRideDetailDataOnExternalWEBasKML" +
            "GeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, System.AsyncCallback callback, object asyncState);
        
        string EndPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDeviceEngineCounterCalibration_4ECInputs", ReplyAction="http://tempuri.org/WebUIServices/UpdateDeviceEngineCounterCalibration_4ECInputsRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDeviceEngineCounterCalibration_4ECInput" +
            "sGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDeviceEngineCounterCalibration_4ECInputs(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDeviceEngineCounterCalibration_4ECInputs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateDeviceEngineCounterCalibration_5ECInputs", ReplyAction="http://tempuri.org/WebUIServices/UpdateDeviceEngineCounterCalibration_5ECInputsRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateDeviceEngineCounterCalibration_5ECInput" +
            "sGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateDeviceEngineCounterCalibration_5ECInputs(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateDeviceEngineCounterCalibration_5ECInputs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/PostponeUserNewsletterSettingsReminder", ReplyAction="http://tempuri.org/WebUIServices/PostponeUserNewsletterSettingsReminderResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/PostponeUserNewsletterSettingsReminderGenera" +
            "lFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginPostponeUserNewsletterSettingsReminder(System.AsyncCallback callback, object asyncState);
        
        void EndPostponeUserNewsletterSettingsReminder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/CancelUserNewsletterSettingsReminder", ReplyAction="http://tempuri.org/WebUIServices/CancelUserNewsletterSettingsReminderRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/CancelUserNewsletterSettingsReminderGeneralFa" +
            "ultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginCancelUserNewsletterSettingsReminder(System.AsyncCallback callback, object asyncState);
        
        void EndCancelUserNewsletterSettingsReminder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT", ReplyAction="http://tempuri.org/WebUIServices/UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTG" +
            "eneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.AsyncCallback callback, object asyncState);
        
        void EndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateUpdateDeviceFMS_CAN_FuelTankVolume", ReplyAction="http://tempuri.org/WebUIServices/UpdateUpdateDeviceFMS_CAN_FuelTankVolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateUpdateDeviceFMS_CAN_FuelTankVolumeGener" +
            "alFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.Guid extDeviceId, int extFuelTankVolumeML, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadRidesBookDeviceAccountingReceipts", ReplyAction="http://tempuri.org/WebUIServices/ReadRidesBookDeviceAccountingReceiptsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadRidesBookDeviceAccountingReceiptsGeneral" +
            "FaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadRidesBookDeviceAccountingReceipts(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt[] EndReadRidesBookDeviceAccountingReceipts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddRidesBookDeviceAccountingReceipt", ReplyAction="http://tempuri.org/WebUIServices/AddRidesBookDeviceAccountingReceiptResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddRidesBookDeviceAccountingReceiptGeneralFau" +
            "ltFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceFuelAccountingReceipt))]
        System.IAsyncResult BeginAddRidesBookDeviceAccountingReceipt(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, System.AsyncCallback callback, object asyncState);
        
        void EndAddRidesBookDeviceAccountingReceipt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateRidesBookDeviceAccountingReceipt", ReplyAction="http://tempuri.org/WebUIServices/UpdateRidesBookDeviceAccountingReceiptRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateRidesBookDeviceAccountingReceiptGener" +
            "alFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceFuelAccountingReceipt))]
        System.IAsyncResult BeginUpdateRidesBookDeviceAccountingReceipt(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateRidesBookDeviceAccountingReceipt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteRidesBookDeviceAccountingReceipt", ReplyAction="http://tempuri.org/WebUIServices/DeleteRidesBookDeviceAccountingReceiptRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteRidesBookDeviceAccountingReceiptGener" +
            "alFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteRidesBookDeviceAccountingReceipt(System.Guid extReceiptID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteRidesBookDeviceAccountingReceipt(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadRidesBookDeviceMonthlyFuelTankRests", ReplyAction="http://tempuri.org/WebUIServices/ReadRidesBookDeviceMonthlyFuelTankRestsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadRidesBookDeviceMonthlyFuelTankRestsGenera" +
            "lFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadRidesBookDeviceMonthlyFuelTankRests(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest[] EndReadRidesBookDeviceMonthlyFuelTankRests(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddRidesBookDeviceMonthlyFuelTankRest", ReplyAction="http://tempuri.org/WebUIServices/AddRidesBookDeviceMonthlyFuelTankRestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddRidesBookDeviceMonthlyFuelTankRestGeneral" +
            "FaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginAddRidesBookDeviceMonthlyFuelTankRest(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, System.AsyncCallback callback, object asyncState);
        
        void EndAddRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdateRidesBookDeviceMonthlyFuelTankRest", ReplyAction="http://tempuri.org/WebUIServices/UpdateRidesBookDeviceMonthlyFuelTankRestRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdateRidesBookDeviceMonthlyFuelTankRestGen" +
            "eralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdateRidesBookDeviceMonthlyFuelTankRest(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeleteRidesBookDeviceMonthlyFuelTankRest", ReplyAction="http://tempuri.org/WebUIServices/DeleteRidesBookDeviceMonthlyFuelTankRestRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeleteRidesBookDeviceMonthlyFuelTankRestGen" +
            "eralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeleteRidesBookDeviceMonthlyFuelTankRest(System.Guid extFuelTankRestID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/SetRidesReason", ReplyAction="http://tempuri.org/WebUIServices/SetRidesReasonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/SetRidesReasonGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginSetRidesReason(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason extReason, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="extChangedRides")]
        Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] EndSetRidesReason(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/SetRidesType", ReplyAction="http://tempuri.org/WebUIServices/SetRidesTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/SetRidesTypeGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginSetRidesType(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.InterfaceSIL.RideType extRideType, System.AsyncCallback callback, object asyncState);
        
        void EndSetRidesType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetCANTelemetricDataReport", ReplyAction="http://tempuri.org/WebUIServices/GetCANTelemetricDataReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetCANTelemetricDataReportGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetCANTelemetricDataReport(System.Guid extDeviceId, System.DateTime extReportDataBegin, System.DateTime extReportDataEnd, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport EndGetCANTelemetricDataReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetLevelWatchedDeviceStateArchivePaged", ReplyAction="http://tempuri.org/WebUIServices/GetLevelWatchedDeviceStateArchivePagedRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetLevelWatchedDeviceStateArchivePagedGener" +
            "alFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetLevelWatchedDeviceStateArchivePaged(System.Guid extDeviceId, System.DateTime extDataBegin, System.DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="extData")]
        Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] EndGetLevelWatchedDeviceStateArchivePaged(out int extTotalItemsCount, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/PreprocessPaymentCardData", ReplyAction="http://tempuri.org/WebUIServices/PreprocessPaymentCardDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/PreprocessPaymentCardDataGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginPreprocessPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.AsyncCallback callback, object asyncState);
        
        bool EndPreprocessPaymentCardData(out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extUnassignedCards, out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extCardsForImport, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ImportPaymentCardData", ReplyAction="http://tempuri.org/WebUIServices/ImportPaymentCardDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ImportPaymentCardDataGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginImportPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.Guid[] extCardsForImportIDs, System.AsyncCallback callback, object asyncState);
        
        bool EndImportPaymentCardData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/BeginUploadPaymentCardData", ReplyAction="http://tempuri.org/WebUIServices/BeginUploadPaymentCardDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/BeginUploadPaymentCardDataGeneralFaultFault" +
            "", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginBeginUploadPaymentCardData(byte[] extDataChunk, bool extLastChunk, System.AsyncCallback callback, object asyncState);
        
        [return: System.ServiceModel.MessageParameterAttribute(Name="extTransactionsFileName")]
        string EndBeginUploadPaymentCardData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ContinueUploadPaymentCardData", ReplyAction="http://tempuri.org/WebUIServices/ContinueUploadPaymentCardDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ContinueUploadPaymentCardDataGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginContinueUploadPaymentCardData(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk, System.AsyncCallback callback, object asyncState);
        
        void EndContinueUploadPaymentCardData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/AddPaymentCard", ReplyAction="http://tempuri.org/WebUIServices/AddPaymentCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/AddPaymentCardGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginAddPaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard, System.AsyncCallback callback, object asyncState);
        
        void EndAddPaymentCard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/UpdatePaymentCard", ReplyAction="http://tempuri.org/WebUIServices/UpdatePaymentCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/UpdatePaymentCardGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginUpdatePaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard, System.AsyncCallback callback, object asyncState);
        
        void EndUpdatePaymentCard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/DeletePaymentCard", ReplyAction="http://tempuri.org/WebUIServices/DeletePaymentCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/DeletePaymentCardGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginDeletePaymentCard(System.Guid extCardID, System.AsyncCallback callback, object asyncState);
        
        void EndDeletePaymentCard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/ReadAllPaymentCards", ReplyAction="http://tempuri.org/WebUIServices/ReadAllPaymentCardsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/ReadAllPaymentCardsGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginReadAllPaymentCards(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.PaymentCard[] EndReadAllPaymentCards(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WebUIServices/GetDeviceStatesOfInProgressRide", ReplyAction="http://tempuri.org/WebUIServices/GetDeviceStatesOfInProgressRideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GeneralFault), Action="http://tempuri.org/WebUIServices/GetDeviceStatesOfInProgressRideGeneralFaultFau" +
            "lt", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetDeviceStatesOfInProgressRide(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesOfInProgressRide(System.IAsyncResult result);
    }
}
