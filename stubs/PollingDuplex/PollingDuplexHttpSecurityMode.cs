// Stand-in for System.ServiceModel.PollingDuplexHttpSecurityMode of the Silverlight SDK
// (System.ServiceModel.PollingDuplex.dll): picks the address scheme of the in-process transport.
namespace System.ServiceModel
{
    public enum PollingDuplexHttpSecurityMode
    {
        Transport,
    }
}
