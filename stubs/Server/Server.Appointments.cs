// Stand-in for the server's service-appointments area of WebUIServices: the appointments that the
// user set for its vehicles (the config page loads them after each login).
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        static readonly UserPermision[] AppointmentPermissions = { UserPermision.ReportAppointments, UserPermision.ReportedAppointments };

        public ReportedAppointment[] GetAllReportedAppointmentsForCurrentUser()
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AppointmentPermissions);
                return Data.ReportedAppointments.Where(a => a.UserID == user.ID && Data.UserSeesDevice(user, a.DeviceID)).ToArray();
            }
        }
    }
}
