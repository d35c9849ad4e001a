/*
 * Holds a one-time snapshot of a single reported appointment for display in a bound grid. The
 * snapshot is built from a ReportedAppointment, a device looked up through the client services,
 * and a brush factory. In the shown code only the full constructor assigns the properties, through
 * private setters that raise change notification via the base class when a value really changes.
 * The three report-after flags come from whether the matching source values are set at all. The
 * grid background is chosen by the factory from the three already-reported flags, so those flags
 * must be assigned before the background is requested.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
  /// <summary>
  /// Info o reportu (PO / KMY / MZY) Appointmentu na Device
  /// obsluhované <see cref="IPlatformEventRouterViewModel"/>
  /// </summary>
  public class ReportedAppointmentInfoItem : NotifyPropertyChangedBase
  {
    #region --------------- ctor

    /// <summary>
    /// Leaves every property at its default: null strings, an empty Guid, false flags, a zero input
    /// and a null background.
    /// </summary>
    public ReportedAppointmentInfoItem(IUIDispatcher extUIdispatcher)
      : base(extUIdispatcher)
    {}    

    /// <summary>
    /// Throws ArgumentNullException for whichever of extRAP, extClientViewModelServices or
    /// extRAStateBrushFactory is null before reading anything; extUIdispatcher is only passed to
    /// the base class here.
    /// </summary>
    public ReportedAppointmentInfoItem(IUIDispatcher extUIdispatcher, 
                                       ReportedAppointment extRAP,
                                       IClientViewModelServices extClientViewModelServices,
                                       IReportedAppointmentStateBrushFactory extRAStateBrushFactory) : base(extUIdispatcher)
    {
      if (extRAP == null)
      {
        throw new ArgumentNullException("extRAP");
      }

       if (extClientViewModelServices == null)
      {
        throw new ArgumentNullException("extClientViewModelServices");
      }

      if (extRAStateBrushFactory == null)
      {
        throw new ArgumentNullException("extRAStateBrushFactory");
      }
        
      // When no device is returned for extRAP.DeviceID, both device texts become "??", so the row
      // still shows something in place of the registration number and description.
      WatchedDevice devfrommgr = extClientViewModelServices.GetDevice(extRAP.DeviceID);
      if (devfrommgr != null)
      {
        DeviceRegNo = devfrommgr.Config.RegNo;
        DeviceDescription = devfrommgr.Config.Description;
      }
      else
      {
        DeviceRegNo = "??";
        DeviceDescription = "??";
      }
      AppointmentDescription = extRAP.AppointmentDescription;
      AppointmentID = extRAP.ID;
      EngineCounterInput = extRAP.EngineCounterInput;
      // Each report-after flag only records whether the source value is set, not its size: a
      // non-null ReportAfterKm of 0 still gives true, and null gives false.
      ReportAfterEngineCounterTime = extRAP.ReportAfterEngineCounterHours != null;
      ReportAfterKm = extRAP.ReportAfterKm != null;
      ReportAfterTime = extRAP.ReportTimeUTC != null;
      TimeAlreadyReported = extRAP.TimeAlreadyReported;
      KmAlreadyReported = extRAP.KmAlreadyReported;
      EngineCounterAlreadyReported = extRAP.EngineCounterAlreadyReported;
      // Must run after the three already-reported assignments above, because it reads those
      // properties; if any of them is true, the factory in this document returns the red brush.
      ReportedAppointmentsGridBackground = extRAStateBrushFactory.ReportedAppointmentsGridBackground_AppointmentAlreadyReported(this.TimeAlreadyReported, this.KmAlreadyReported, this.EngineCounterAlreadyReported);
    }    
    #endregion


    #region --------------- public API

    private string _deviceRegNo;
    /// <summary>
    /// Úplný popis Device na ktorom je dohodnutý Appointment
    /// </summary>
    public virtual string DeviceRegNo
    {
      get { return _deviceRegNo; }
      private set
      {
        // Raises the notification only when the text differs (string != compares contents), so
        // assigning the same text twice notifies once.
        if (value != _deviceRegNo)
        {
          _deviceRegNo = value; 
          // The name passed here must match the property name exactly, or bound controls will not
          // refresh.
          CallPropertyChanged("DeviceRegNo"); 
        }
      }
    }

    private string _deviceDescription;
    /// <summary>
    /// Popis Device na ktorom je dohodnutý Appointment
    /// </summary>
    public virtual string DeviceDescription
    {
      get { return _deviceDescription; }
      private set
      {
        if (value != _deviceDescription)
        {
          _deviceDescription = value; 
          CallPropertyChanged("DeviceDescription"); 
        }
      }
    }

    private Guid _appointmentID;
    /// <summary>
    /// Copied from extRAP.ID; it does not come from the looked-up device.
    /// </summary>
    public virtual Guid AppointmentID
    {
      get { return _appointmentID; }
      private set
      {
        if (value != _appointmentID)
        {
          _appointmentID = value; 
          CallPropertyChanged("AppointmentID"); 
        }
      }
    }


    private string _appointmentDescription;
    /// <summary>
    /// Popis Appointmentu
    /// </summary>
    public virtual string AppointmentDescription
    {
      get { return _appointmentDescription; }
      private set
      {
        if (value != _appointmentDescription)
        {
          _appointmentDescription = value; 
          CallPropertyChanged("AppointmentDescription"); 
        }
      }
    }

    private bool _reportAfterTime;
    public virtual bool ReportAfterTime
    {
      get { return _reportAfterTime; }
      private set
      {
        if (value != _reportAfterTime)
        {
          _reportAfterTime = value; 
          CallPropertyChanged("ReportAfterTime"); 
        }
      }
    }

    private bool _reportAfterKm;
    public virtual bool ReportAfterKm
    {
      get { return _reportAfterKm; }
      private set
      {
        if (value != _reportAfterKm)
        {
          _reportAfterKm = value; 
          CallPropertyChanged("ReportAfterKm"); 
        }
      }
    }

    /// <summary>
    /// Copied unchanged from the source; no range check is made on the byte.
    /// </summary>
    private byte _engineCounterInput;
    /// <summary>
    /// Vstup cez ktorý je napájaný merač prevádzkových hodín
    /// </summary>
    public virtual byte EngineCounterInput
    {
      get { return _engineCounterInput; }
      private set
      {
        if (value != _engineCounterInput)
        {
          _engineCounterInput = value; 
          CallPropertyChanged("EngineCounterInput"); 
        }
      }
    }

    private bool _reportAfterEngineCounterTime;
    /// <summary>
    /// true - PO prevádzkových hodín motora
    /// </summary>
    public virtual bool ReportAfterEngineCounterTime
    {
      get { return _reportAfterEngineCounterTime; }
      private set
      {
        if (value != _reportAfterEngineCounterTime)
        {
          _reportAfterEngineCounterTime = value; 
          CallPropertyChanged("ReportAfterEngineCounterTime"); 
        }
      }
    }

    /// <summary>
    /// Together with the next two flags, this is the only input used to pick
    /// ReportedAppointmentsGridBackground.
    /// </summary>
    private bool _timeAlreadyReported;
    public virtual bool TimeAlreadyReported
    {
      get { return _timeAlreadyReported; }
      private set
      {
        if (value != _timeAlreadyReported)
        {
          _timeAlreadyReported = value; 
          CallPropertyChanged("TimeAlreadyReported"); 
        }
      }
    }


    private bool _kmAlreadyReported;
    public virtual bool KmAlreadyReported
    {
      get { return _kmAlreadyReported; }
      private set
      {
        if (value != _kmAlreadyReported)
        {
          _kmAlreadyReported = value; 
          CallPropertyChanged("KmAlreadyReported"); 
        }
      }
    }

    private bool _engineCounterAlreadyReported;
    public virtual bool EngineCounterAlreadyReported
    {
      get { return _engineCounterAlreadyReported; }
      private set
      {
        if (value != _engineCounterAlreadyReported)
        {
          _engineCounterAlreadyReported = value; 
          CallPropertyChanged("EngineCounterAlreadyReported"); 
        }
      }
    }

    /// <summary>
    /// Holds whatever the factory returns; with ReportedAppointmentStateBrushFactory that is one of
    /// its two SolidColorBrush instances.
    /// </summary>
    private object _reportedAppointmentsGridBackground;
    /// <summary>
    /// Databindovaná property pozadia Grid control-u
    /// vypisujúceho sumár reportovaných appointmetov aktuálneho Device-u
    /// </summary>
    public virtual object ReportedAppointmentsGridBackground
    {
      get { return _reportedAppointmentsGridBackground; }
      private set
      {
        // For an object, != compares references, so a new brush with the same colour would still
        // raise a notification, while the factory's shared instance would not.
        if (value != _reportedAppointmentsGridBackground)
        {
          _reportedAppointmentsGridBackground = value; 
          CallPropertyChanged("ReportedAppointmentsGridBackground"); 
        }
      }
    }

    #endregion
    
  }//class InfoItem
}
