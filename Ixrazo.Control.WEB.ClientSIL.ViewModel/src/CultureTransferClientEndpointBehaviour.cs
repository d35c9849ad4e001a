using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Comm
{
    /// <summary>
    /// Endpoint behaviour of the WEB services client: every request carries the client's UI culture
    /// (its name, e.g. "cs-CZ") to the server in the message header HeaderName/HeaderNamespace, so
    /// that the server answers in the language of the user interface.
    /// </summary>
    public class CultureTransferClientEndpointBehaviour : IEndpointBehavior, IClientMessageInspector
    {
        public const string HeaderName = "UICulture";
        public const string HeaderNamespace = "http://tempuri.org/CultureTransfer";

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        /// <summary>
        /// Runs on the thread that starts the call (the UI thread for calls of the view models),
        /// so the culture is the one the user interface is showing.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            request.Headers.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, CultureInfo.CurrentUICulture.Name));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
