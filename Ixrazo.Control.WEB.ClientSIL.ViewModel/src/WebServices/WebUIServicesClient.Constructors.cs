/*
 * Constructs a duplex client for the WebUIServices contract and exposes the HTTP cookie store of
 * its channel. The public constructors that take no InstanceContext create a
 * WebUIServicesClientCallback and pass it to a private overload. That overload wraps the callback
 * in an InstanceContext, sets useGeneratedCallback and hands the new client to the callback. The
 * other constructors give a caller-supplied InstanceContext to the base class, and some then
 * replace the endpoint address. CookieContainer reads and writes through the channel's
 * IHttpCookieContainerManager.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System.ServiceModel;
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        public WebUIServicesClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public WebUIServicesClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance) {
        }
        
        public WebUIServicesClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance) {
            // The address is set after the base constructor has built the endpoint, so it replaces
            // whatever address the endpoint held. The string is parsed into a URI here, so a null
            // or malformed value throws.
            this.Endpoint.Address = new System.ServiceModel.EndpointAddress(remoteAddress);
        }
        
        public WebUIServicesClient(
                System.ServiceModel.InstanceContext callbackInstance, 
                string endpointConfigurationName, 
                System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance) {
            this.Endpoint.Address = remoteAddress;
        }
        
        public WebUIServicesClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public WebUIServicesClient(string endpointConfigurationName) : 
                this(new WebUIServicesClientCallback(), endpointConfigurationName) {
        }
        
        /// <summary>
        /// The private overload lets one callback object be both wrapped in the InstanceContext and
        /// initialized. A constructor initializer cannot keep it in a local variable.
        /// </summary>
        private WebUIServicesClient(WebUIServicesClientCallback callbackImpl, string endpointConfigurationName) : 
                this(new System.ServiceModel.InstanceContext(callbackImpl), endpointConfigurationName) {
            // This body runs only after the chained constructors finish, so the client passed to
            // Initialize has already been set up by the base class.
            this.useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }
        
        public WebUIServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                this(new WebUIServicesClientCallback(), binding, remoteAddress) {
        }
        
        private WebUIServicesClient(WebUIServicesClientCallback callbackImpl, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                this(new System.ServiceModel.InstanceContext(callbackImpl), binding, remoteAddress) {
            this.useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }
        
        /// <summary>
        /// Each client built this way gets its own new callback object, so no callback is shared
        /// between clients.
        /// </summary>
        public WebUIServicesClient() : 
                this(new WebUIServicesClientCallback()) {
        }
        
        private WebUIServicesClient(WebUIServicesClientCallback callbackImpl) : 
                this(new System.ServiceModel.InstanceContext(callbackImpl)) {
            this.useGeneratedCallback = true;
            callbackImpl.Initialize(this);
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                // The manager exists only when the binding supplies it. Without one, the getter
                // returns null instead of throwing.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    // Unlike the getter, which returns null, the setter throws when the channel
                    // has no cookie manager, so an assigned container is never silently dropped.
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCo" +
                            "okieContainerBindingElement.");
                }
            }
        }
    }
}
