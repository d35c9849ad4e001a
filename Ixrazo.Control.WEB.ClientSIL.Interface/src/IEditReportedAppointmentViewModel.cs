/*
 * Edits one ReportedAppointment under a caption. Both members are read-write, and implementers
 * must also be disposable.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditReportedAppointmentViewModel
    :
        IDialogViewModel<IEditReportedAppointmentView, IEditReportedAppointmentViewModel>,
        IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        ReportedAppointment Appointment
        {
            get;
            set;
        }
    }
}
