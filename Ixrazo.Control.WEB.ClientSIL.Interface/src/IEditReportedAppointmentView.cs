using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that adds or edits a reported appointment.
    /// </summary>
    public interface IEditReportedAppointmentView : ISilverlightChildWindowView
    {
    }
}
