using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that lists sent SMS records.
    /// </summary>
    public interface ISentSMSRecordsView : ISilverlightChildWindowView
    {
    }
}
