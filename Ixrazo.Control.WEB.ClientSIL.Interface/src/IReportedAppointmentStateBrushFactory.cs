/*
 * Picks the background of a reported appointment row from three flags: whether the time, the km or
 * the engine counter was already reported.
 */
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IReportedAppointmentStateBrushFactory
    {
        object ReportedAppointmentsGridBackground_AppointmentAlreadyReported(
            bool extTimeAlreadyReported,
            bool extKmAlreadyReported,
            bool extEngineCounterAlreadyReported);
    }
}
