namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree
{
    using System;
    
    
    /// <summary>
    /// Methods that can be called without authentication on the web server.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="WebServicesFree.IWebUIServicesFree")]
    public interface IWebUIServicesFree
    {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IWebUIServicesFree/GetVersion", ReplyAction="http://tempuri.org/IWebUIServicesFree/GetVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree.GeneralFault), Action="http://tempuri.org/IWebUIServicesFree/GetVersionGeneralFaultFault", Name="GeneralFault", Namespace="http://schemas.datacontract.org/2004/07/Ixrazo.Utils.WCF")]
        System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState);
        
        Ixrazo.Control.Interface.MILAVIK.VersionInfo EndGetVersion(System.IAsyncResult result);
    }
}
