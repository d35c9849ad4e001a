// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// what the server stand-in gives for each client channel that opens (InProcessServiceHost.Register).
using System.ServiceModel.Channels;

namespace System.ServiceModel.PollingDuplex
{
    public interface IInProcessSession
    {
        /// <summary>
        /// One message from the client, decoded from the bytes the client's encoder wrote, with the
        /// user name and password of the client's ClientCredentials.UserName at the time of sending.
        /// Messages of one session come one at a time, in the order sent, on a worker thread.
        /// </summary>
        void OnMessage(Message message, string userName, string password);

        /// <summary>The client closed or aborted its channel; nothing more will come.</summary>
        void OnClosed();
    }
}
