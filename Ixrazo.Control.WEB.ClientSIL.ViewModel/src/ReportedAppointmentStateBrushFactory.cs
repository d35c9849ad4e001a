/*
 * Chooses the background brush for a reported-appointment grid row from its three already-reported
 * flags. The constructor creates both brushes once, and every call returns one of those same two
 * instances.
 */
using System.Windows.Media;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
  public class ReportedAppointmentStateBrushFactory : IReportedAppointmentStateBrushFactory
  {
    #region ------------ private    

    private SolidColorBrush reportedAppointmentsGridBackgroundBrush_OK;
        private SolidColorBrush reportedAppointmentsGridBackgroundBrush_AlreadyReported;//červená

    

    #endregion


    #region ------------  IReportedAppointmentStateBrushFactory

    public object ReportedAppointmentsGridBackground_AppointmentAlreadyReported(bool extTimeAlreadyReported, bool extKmAlreadyReported, bool extEngineCounterAlreadyReported)
    {
        // Any single true flag selects the red brush, e.g. (false, true, false) gives red; only
        // all three false gives the transparent brush.
        if (extTimeAlreadyReported || extKmAlreadyReported || extEngineCounterAlreadyReported) return reportedAppointmentsGridBackgroundBrush_AlreadyReported;
        return reportedAppointmentsGridBackgroundBrush_OK;
    }

    #endregion

    public ReportedAppointmentStateBrushFactory()
    {
      reportedAppointmentsGridBackgroundBrush_OK = new SolidColorBrush(Colors.Transparent);
            // Half opacity keeps the red tint from fully covering the row content.
            reportedAppointmentsGridBackgroundBrush_AlreadyReported = new SolidColorBrush(Colors.Red) { Opacity = 0.5 };
    }

  }
}
