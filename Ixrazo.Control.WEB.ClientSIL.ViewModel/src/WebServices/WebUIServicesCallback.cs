namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices
{
    
    /// <summary>
    /// Method call back functions interface.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface WebUIServicesCallback
    {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/ConnectionTest")]
        void ConnectionTest();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/DeviceChanged")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.UniversalWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.CytedorWatchedDevice))]
        void DeviceChanged(Ixrazo.Control.Interface.MILAVIK.WatchedDevice extWatchedDevice);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/DeviceExtendedConfigChanged")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.CytedorWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.UniversalWatchedDeviceExtendedConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDeviceExtendedConfig))]
        void DeviceExtendedConfigChanged(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/NewWatchedDeviceRxEvent")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.UniversalWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.CytedorWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMWatchedDeviceRxEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceReportInfoMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDevicePINGMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceReportDataMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceRxBasicAwbMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceGPSMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceRxBinaryMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceRxAwbMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMDeviceRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SXMDeviceBaseFormatMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SyvaNiaviceRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.SyvaNiaviceBaseFormatRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMDeviceRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.KKMDeviceBaseFormatRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.TeltonikaRxAVLMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.TeltonikaRxAVL_UDP_Msg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.LevelDeviceNegResponseMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.Etloc50BaseFormatRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.Etloc50RecorderInfoRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.Etloc50RecordsRxMsg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg))]
        void NewWatchedDeviceRxEvent(Ixrazo.Control.Interface.MILAVIK.WatchedDevice extWatchedDevice, Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent extRxEvent);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/WebUserChanged")]
        void WebUserChanged(Ixrazo.Control.Interface.MILAVIK.WebUser extUser);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/AllGuardedRoutesForUser")]
        void AllGuardedRoutesForUser(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extRoutes);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/GuardedRouteChanged")]
        void GuardedRouteChanged(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/CustomPlaceNameDefinitionsReplaced")]
        void CustomPlaceNameDefinitionsReplaced(System.Guid extUserID, Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] extPlaceNameDefinitions);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/CustomPlaceNameDefinitionChanged")]
        void CustomPlaceNameDefinitionChanged(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/WebUIServices/CustomPlaceNameDefinitionDeleted")]
        void CustomPlaceNameDefinitionDeleted(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition);
    }
}
