/*
 * View model for a dialog that edits which permissions a watched device has. Assigning Config
 * splits a fixed set of four default permissions into two observable lists: the ones the config
 * already holds (assigned) and the rest (available). The add and remove commands move the selected
 * entry from one list to the other and then reselect the first remaining entry. CloseOk writes the
 * valid flag and the assigned list back into that same Config object before the base class closes
 * the dialog. Most members read and write their backing fields under one shared lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Collections.ObjectModel;

using Autofac;

using DanielVaughan.Logging;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.Silverlight.Controls;
using Ixrazo.Utils.SilverlightMap;


using Resource = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;



using ControlIView = Ixrazo.Control.WEB.ClientSIL.Interface;

using BLO = Ixrazo.Control.Interface.MILAVIK;


using UtilSilver = Ixrazo.Utils.Silverlight;

using View = Ixrazo.Control.WEB.ClientSIL.View;

using BLInterface = Ixrazo.Control.Interface.SILBL;
using BOInterface = Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
  /// <summary>
  /// Dialog view model whose Config must be assigned before the dialog is used, because the lists
  /// are only filled from a config in the Config setter.
  /// </summary>
  public class EditDevicePermissionsViewModel : UtilSilver.DialogViewModelBase<ControlIView.IEditDevicePermissionsView, IEditDevicePermissionsViewModel>, IEditDevicePermissionsViewModel
  {
    public static event Action<IEditDevicePermissionsViewModel, System.Windows.MessageBoxResult> EditDevicePermissionsFinishedEvent;
    private readonly ILog log;

    /// <summary>
    /// Guards every backing field. Because C# locks are re-entrant on the same thread, the Config
    /// setter can call other locked setters while it already holds this lock.
    /// </summary>
    private object syncObj = new object();

    /// <summary>
    /// The full set of permissions this dialog can show. Any permission in a config that is not one
    /// of these four is never listed in either collection.
    /// </summary>
    public readonly BLO.DevicePermision[] DefaultAvailablePermisions = new[]              
    {
      BLO.DevicePermision.HQ_Monitorind, BLO.DevicePermision.HQ_LinkVerification, BLO.DevicePermision.HQ_LocationRequest, BLO.DevicePermision.HQ_Diagnostics      
    };

    /// <summary>
    /// Throws on a null log. It starts with no config, so every default permission is available,
    /// and the caption shows "-" in place of a registration number.
    /// </summary>
    public EditDevicePermissionsViewModel(global::Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsView extView, Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extDispatcher, Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector extInactivityDetector, Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider extUserInactivityConfig, Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, DanielVaughan.Logging.ILog extLog)
      : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
    {
      if (extLog == null)
      {
        throw new ArgumentNullException("extLog");
      }

      this.log = extLog;

      // Both collections are created once here and are only cleared and refilled later, so views
      // bound to them keep the same instances.
      this.DeviceAssignedPermisions = new ObservableCollection<BLO.DevicePermision>();
      this.AvailablePermisions = new ObservableCollection<BLO.DevicePermision>();

      foreach (BLO.DevicePermision aDevicePermission in DefaultAvailablePermisions)
      {
        this.AvailablePermisions.Add(aDevicePermission);
      }
      
      this.ViewCaption = String.Format(Resource.Catalog.Caption_EditDevicePermissions , "-");      
    }

    #region Properties
    public BOInterface.WatchedDeviceConfig Config
    {
      get
      {
        lock (syncObj)
        {
          return this._config;
        }
      }
      set
      {
        lock (syncObj)
        {
          this._config = value;

          // With no config, the valid flag falls back to false.
          this.DevicePermissionsValid = (this._config != null) ? this._config.DevicePermissionsValid : false;
          this.ViewCaption = String.Format(Resource.Catalog.Caption_EditDevicePermissions, (this._config != null) ? this._config.RegNo : "-");

          // Both lists are rebuilt from scratch, so permissions the user moved before a new config
          // arrives are discarded.
          this.DeviceAssignedPermisions.Clear();          

          this.AvailablePermisions.Clear();
          foreach (BLO.DevicePermision aDevicePermission in DefaultAvailablePermisions)
          {
            this.AvailablePermisions.Add(aDevicePermission);
          }
          
          if (this._config != null)
          {
            // Example: a config holding Diagnostics and Monitorind leaves LinkVerification and
            // LocationRequest available, and assigns Diagnostics and Monitorind in config order.
            foreach (BLO.DevicePermision aDevicePermission in this._config.DevicePermissions)
            {
              // A duplicate in the config is skipped here, because its first occurrence has
              // already removed it from the available list.
              if (this.AvailablePermisions.Contains(aDevicePermission))
              { 
                this.AvailablePermisions.Remove(aDevicePermission);
                
                if (!this.DeviceAssignedPermisions.Contains(aDevicePermission))
                {
                  this.DeviceAssignedPermisions.Add(aDevicePermission);
                }
              }
            }
          }

          // The first entry of each list is preselected, or the selection is set to null when the
          // list is empty, so the command can-execute checks match the contents.
          if (this.DeviceAssignedPermisions.Count > 0)
          {
            this.SelectedDeviceAssignedPermision = this.DeviceAssignedPermisions[0];
          }
          else
          {
            this.SelectedDeviceAssignedPermision = null;
          }

          if (this.AvailablePermisions.Count > 0)
          { 
            this.SelectedAvailablePermision = this.AvailablePermisions[0];
          }
          else
          {
            this.SelectedAvailablePermision = null;
          }
        }
      }
    }

    public System.Guid DeviceID
    {
      get
      {
        lock (syncObj)
        {
          return this._deviceID;
        }
      }
      set
      {
        lock (syncObj)
        {
          // PropertyChanged is raised only when the value actually changes. The other simple
          // setters below follow the same rule.
          if (value != this._deviceID)
          {
            this._deviceID = value;
            CallPropertyChanged("DeviceID");
          }
        }
      }
    }

    public string ViewCaption
    {
      get
      {
        lock (syncObj)
        {
          return this._viewCaption;
        }
      }
      set
      {
        lock (syncObj)
        {
          if (value != this._viewCaption)
          {
            this._viewCaption = value;
            CallPropertyChanged("ViewCaption");
          }
        }
      }
    }

    public bool DevicePermissionsValid
    {
      get
      {
        lock (syncObj)
        {
          return this._devicePermissionsValid;
        }
      }
      set
      {
        lock (syncObj)
        {
          if (value != this._devicePermissionsValid)
          {
            this._devicePermissionsValid = value;
            CallPropertyChanged("DevicePermissionsValid");
          }
        }
      }
    }

    public ObservableCollection<BLO.DevicePermision> AvailablePermisions
    {
      get
      {
        lock (syncObj)
        {
          return this._availablePermisions;
        }
      }
      // Called only from the constructor. This is the only place the notification for replacing
      // the collection fires.
      private set
      {       
        lock (syncObj)
        {
          this._availablePermisions = value;
          CallPropertyChanged("AvailablePermisions");
        }
      }
    }

    public BLO.DevicePermision? SelectedAvailablePermision
    {
      get
      {
        lock (syncObj)
        {
          return this._selectedAvailablePermision;
        }
      }
      set
      {
        lock (syncObj)
        {
          // A non-null value outside the default set is ignored, but PropertyChanged is still
          // raised. A bound view then re-reads the old selection and shows it again.
          if (value != this._selectedAvailablePermision)
          {
            if (value.HasValue)
            {
              if (this.DefaultAvailablePermisions.Contains(value.Value))
              {
                this._selectedAvailablePermision = value;
              }
            }
            else
            {
              this._selectedAvailablePermision = null;
            }

            CallPropertyChanged("SelectedAvailablePermision");
          }
        }
      }
    }

    public BLO.DevicePermision? SelectedDeviceAssignedPermision
    {
      get
      {
        lock (syncObj)
        {
          return this._selectedDeviceAssignedPermision;
        }
      }
      // Unlike the available selection, this setter accepts any value without checking it against
      // the defaults.
      set
      {
        lock (syncObj)
        {
          if (value != this._selectedDeviceAssignedPermision)
          {
            this._selectedDeviceAssignedPermision = value;
            CallPropertyChanged("SelectedDeviceAssignedPermision");
          }
        }
      }
    }

    public ObservableCollection<BLO.DevicePermision> DeviceAssignedPermisions
    {
      get
      {
        lock (syncObj)
        {
          return this._deviceAssignedPermision;
        }
      }
      private set
      {        
        lock (syncObj)
        {          
          this._deviceAssignedPermision = value;          
          CallPropertyChanged("DeviceAssignedPermisions");          
        }
      }
    }
    #endregion

    #region Commands
    /// <summary>
    /// Created lazily on first access, and the same instance is returned after that. It runs
    /// AddPermision, and CanAddPermision decides whether it is enabled.
    /// </summary>
    public UtilSilver.RelayCommand AddPermisionCommand
    {
      get
      {
        lock (syncObj)
        {
          if (this._addPermisionCommand == null)
          {
            this._addPermisionCommand = new UtilSilver.RelayCommand(AddPermision, CanAddPermision);
          }
          return this._addPermisionCommand;
        }
      }
    }

    public UtilSilver.RelayCommand RemovePermisionCommand
    {
      get
      {
        lock (syncObj)
        {
          if (this._removePermisionCommand == null)
          {
            this._removePermisionCommand = new UtilSilver.RelayCommand(RemovePermision, CanRemovePermision);
          }
          return this._removePermisionCommand;
        }
      }
    }

    private UtilSilver.RelayCommand _addPermisionCommand;

    /// <summary>
    /// Moves the selected available permission to the end of the assigned list. Example: with
    /// LinkVerification selected and available holding [LinkVerification, LocationRequest],
    /// available becomes [LocationRequest] with it selected. The assigned list's selection is left
    /// as it was.
    /// </summary>
    private void AddPermision(object extParam)
    {
      if (CanAddPermision(extParam))
      {        
        BLO.DevicePermision selectedPermission;
            
        // This repeats the can-execute test, so a call with nothing selected does nothing.
        if (this.SelectedAvailablePermision != null)
        {
          selectedPermission = this.SelectedAvailablePermision.Value;

          this.AvailablePermisions.Remove(selectedPermission);

          if (this.AvailablePermisions.Count > 0)
            this.SelectedAvailablePermision = this.AvailablePermisions[0];
          else
            this.SelectedAvailablePermision = null;

          if (!this.DeviceAssignedPermisions.Contains(selectedPermission))
            this.DeviceAssignedPermisions.Add(selectedPermission);
        }
      }
    }

    /// <summary>
    /// The command parameter is ignored; only the current selection matters.
    /// </summary>
    private bool CanAddPermision(object extParam)
    {
      return this.SelectedAvailablePermision != null;
    }

    private UtilSilver.RelayCommand _removePermisionCommand;

    /// <summary>
    /// Mirror of AddPermision. The removed permission is appended to the end of the available list,
    /// so that list can drift out of default order until Config is set again.
    /// </summary>
    private void RemovePermision(object extParam)
    {
      if (CanRemovePermision(extParam))
      {
        BLO.DevicePermision selectedPermission;

        if (this.SelectedDeviceAssignedPermision != null)
        {
          selectedPermission = this.SelectedDeviceAssignedPermision.Value;

          this.DeviceAssignedPermisions.Remove(selectedPermission);

          if (this.DeviceAssignedPermisions.Count > 0)
            this.SelectedDeviceAssignedPermision = this.DeviceAssignedPermisions[0];
          else
            this.SelectedDeviceAssignedPermision = null;

          if (!this.AvailablePermisions.Contains(selectedPermission))
            this.AvailablePermisions.Add(selectedPermission);

        }
      }
    }
    /// <summary>
    /// Enabled only while an assigned permission is selected.
    /// </summary>
    private bool CanRemovePermision(object extParam)
    {
      return this.SelectedDeviceAssignedPermision != null;
    }
    #endregion

    #region Close Cancel/Ok

    /// <summary>
    /// The dialog can always be cancelled. Cancelling leaves Config unchanged, because only CloseOk
    /// writes to it.
    /// </summary>
    protected override bool CanCloseCancel(object extParam)
    {
      return true;
    }

    /// <summary>
    /// Confirming is always allowed, even when no config or no permissions are assigned.
    /// </summary>
    protected override bool CanCloseOk(object extParam)
    {
      return true;
    }

    /// <summary>
    /// Edits the Config object in place, so any holder of the same reference sees the new
    /// permissions. The list is cleared and refilled in assigned-list order, and the Contains check
    /// keeps it free of duplicates.
    /// </summary>
    protected override void CloseOk(object extParam)
    {
      lock (syncObj)
      {
        // The Config getter takes the same lock again; this is allowed because the lock is
        // re-entrant.
        if (this.Config != null)
        {
          this.Config.DevicePermissionsValid = this.DevicePermissionsValid;

          this.Config.DevicePermissions.Clear();
          foreach (BLO.DevicePermision aDevicePermission in this.DeviceAssignedPermisions)
          {
            if (!this.Config.DevicePermissions.Contains(aDevicePermission))
            { 
              this.Config.DevicePermissions.Add(aDevicePermission);
            }
          }
        }
        else
        {
          // With no config, nothing is saved, but the dialog still closes normally below.
          this.log.Warn("Config is null");
        }
      }

      // The base close runs after the lock is released, so any close handling it triggers does not
      // run while this lock is held.
      base.CloseOk(extParam);
    }

    #endregion

    #region Private data

    /// <summary>
    /// Set only through the Config setter, which also rebuilds both lists.
    /// </summary>
    private BLO.WatchedDeviceConfig _config;

    /// <summary>
    /// Changed only through DeviceID. No code in this class reads it for any other purpose.
    /// </summary>
    private System.Guid _deviceID;
    private string _viewCaption;
    
    private bool _devicePermissionsValid;

    private ObservableCollection<BLO.DevicePermision> _availablePermisions;
    
    private BLO.DevicePermision? _selectedAvailablePermision;

    private BLO.DevicePermision? _selectedDeviceAssignedPermision;

    private ObservableCollection<BLO.DevicePermision> _deviceAssignedPermision;

    #endregion

    #region Event
    /// <summary>
    /// Explicit interface implementation that returns the base class's OK command. It does not take
    /// the lock.
    /// </summary>
    UtilSilver.RelayCommand Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsView, Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsViewModel>.CloseOkCommand
    {
      get
      {
        return base.CloseOkCommand;
      }
    }

    /// <summary>
    /// Likewise returns the base class's cancel command through the interface.
    /// </summary>
    UtilSilver.RelayCommand Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsView, Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsViewModel>.CloseCancelCommand
    {
      get
      {
        return base.CloseCancelCommand;
      }
    }

    /// <summary>
    /// Subscribing through the interface attaches the handler directly to the base class's
    /// OnViewClosed event, so handlers are notified when the base class raises that event.
    /// </summary>
    event Action<global::Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsViewModel, global::System.Windows.MessageBoxResult> Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsView, Ixrazo.Control.WEB.ClientSIL.Interface.IEditDevicePermissionsViewModel>.OnViewClosed
    {
      add
      {
        base.OnViewClosed += value;
      }
      remove
      {
        base.OnViewClosed -= value;
      }
    }
    #endregion
  }

}
