// Stand-in for System.ServiceModel.PollingDuplexMode of the Silverlight SDK
// (System.ServiceModel.PollingDuplex.dll). The in-process transport has no polls: every message
// the server sends reaches the client at once, whatever the mode.
namespace System.ServiceModel
{
    public enum PollingDuplexMode
    {
        MultipleMessagesPerPoll,
    }
}
