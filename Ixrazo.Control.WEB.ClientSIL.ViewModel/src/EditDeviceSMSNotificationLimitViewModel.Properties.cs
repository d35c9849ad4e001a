/*
 * Holds the device ID and the monthly SMS notification limit that the limit dialog edits. It also
 * exposes the base dialog's OK and Cancel commands and its close event under the typed dialog
 * interface.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
using System;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

    public partial class EditDeviceSMSNotificationLimitViewModel 
    {
        private Guid _deviceID;
        private int _notificationSMSMonthlyLimit;

        public virtual Guid DeviceID
        {
            get
            {
                return this._deviceID;
            }

            set
            {
                this._deviceID = value;
            }
        }

        public virtual int NotificationSMSMonthlyLimit
        {
            get
            {
                return this._notificationSMSMonthlyLimit;
            }

            set
            {
                // Equal values are ignored, so bindings get PropertyChanged only on a real change;
                // setting 50 twice raises one notification.
                if (value != this._notificationSMSMonthlyLimit)
                {
                    this._notificationSMSMonthlyLimit = value;
                    this.CallPropertyChanged("NotificationSMSMonthlyLimit");
                }
            }
        }

        #region Реализация интерфейса 
        /// <summary>
        /// These explicit interface members hand back the inherited base commands, so callers
        /// holding the interface and the base class share the same instances.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceSMSNotificationLimitView, IEditDeviceSMSNotificationLimitViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditDeviceSMSNotificationLimitView, IEditDeviceSMSNotificationLimitViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<IEditDeviceSMSNotificationLimitViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IEditDeviceSMSNotificationLimitView, IEditDeviceSMSNotificationLimitViewModel>.OnViewClosed
        {
            // Handlers added through the interface are stored on the base event, so they can be
            // removed through either the interface or the base.
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }
        #endregion
    }
}
