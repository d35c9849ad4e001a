/*
 * Dialog view model for picking archived guarded-route records for a device: a time interval from
 * BeginTime to EndTime and a route description. The view binds to the properties, which use the
 * lock inherited from the base dialog class. OK and Cancel go through the base close commands. OK
 * is allowed only when the interval is not empty and a description has been typed, while Cancel is
 * always allowed. The explicit interface members pass the base commands and the closed event
 * through to callers of the interface.
 */
using System;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.Silverlight;
using System.Windows;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Entry-VM для выбора записей из архива охраняемых маршрутов
    /// </summary>
    public class GuardedRouteFromArchiveDataViewModel : DialogViewModelBase<IGuardedRouteFromArchiveDataView, IGuardedRouteFromArchiveDataViewModel>, IGuardedRouteFromArchiveDataViewModel
    {
        public static event Action<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult> GuardedRouteFromArchiveDataViewClosedEvent;
        private ILog log;

        #region Properties

        /// <summary>
        /// Device the archive query is for; set by the caller and not shown in the dialog.
        /// </summary>
        private Guid _deviceID;
        public Guid DeviceID
        {
            get
            {
                lock (syncObj)
                {
                    return _deviceID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Unlike the other properties, a change here raises no notification, so
                    // bindings to DeviceID do not refresh.
                    if (value != _deviceID)
                    {
                        _deviceID = value;
                    }
                }
            }
        }
        private string _viewCaption;
        public string ViewCaption
        {
            get
            {
                lock (syncObj)
                {
                    // A null caption becomes String.Empty on first read, so the getter never
                    // returns null, even right after null is assigned.
                    if (_viewCaption == null)
                        _viewCaption = String.Empty;

                    return _viewCaption;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _viewCaption)
                    {
                        _viewCaption = value;
                        CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }
        /// <summary>
        /// Начало временного интервала
        /// </summary>
        private DateTime _beginTime;
        public virtual DateTime BeginTime
        {
            get
            {
                lock (syncObj)
                {
                    return _beginTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _beginTime)
                    {
                        _beginTime = value;
                        CallPropertyChanged("BeginTime");
                    }
                }
            }
        }

        /// <summary>
        /// Конец временного интервала
        /// </summary>
        private DateTime _endTime;
        public virtual DateTime EndTime
        {
            get
            {
                lock (syncObj)
                {
                    return _endTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _endTime)
                    {
                        _endTime = value;
                        CallPropertyChanged("EndTime");
                    }
                }
            }
        }

        /// <summary>
        /// Описание маршрута
        /// </summary>
        private string _guardedRouteDescription;
        public virtual string GuardedRouteDescription
        {
            get
            {
                lock (syncObj)
                {
                    // Same lazy replacement of null by String.Empty; CanCloseOk depends on it to
                    // read Length without a null check.
                    if (_guardedRouteDescription == null)
                        _guardedRouteDescription = String.Empty;

                    return _guardedRouteDescription;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _guardedRouteDescription)
                    {
                        _guardedRouteDescription = value;
                        CallPropertyChanged("GuardedRouteDescription");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public GuardedRouteFromArchiveDataViewModel(IGuardedRouteFromArchiveDataView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            this.log = extLog;
        }

        #region DialogViewModelBase
        /// <summary>
        /// Определяет то, что при попытке закрытия диалога - DialogResult = откахено от диалога - равен MessageBoxResult.Cancel - то мы можем закрыться.
        /// Если же DialogResult не равно MessageBoxResult.Cancel - закрытие невозможно.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            // Cancel closes the dialog whatever the field values are.
            return true;
        }

        /// <summary>
        /// Определяет то, что при попытке закрытия диалога - DialogResult = нажата кнопка "Ok" - равен MessageBoxResult.OK - то мы можем закрыться.
        /// Если же DialogResult не равно MessageBoxResult.OK - закрытие невозможно.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            // The end must be strictly later than the start. Equal times fail: 10:00 to 10:00
            // blocks OK, while 10:00 to 10:01 passes.
            if (this.EndTime <= this.BeginTime)
                return false;

            // Only an empty description blocks OK; a description of spaces only has a length above
            // zero and passes.
            if (this.GuardedRouteDescription.Length <= 0)
                return false;

            return true;
        } 
        #endregion

        #region IGuardedRouteFromArchiveDataViewModel
        /// <summary>
        /// Exposes the base OK command through the interface, so the interface command runs the
        /// same CanCloseOk check.
        /// </summary>
        Ixrazo.Utils.Silverlight.RelayCommand IDialogViewModel<IGuardedRouteFromArchiveDataView, IGuardedRouteFromArchiveDataViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        Ixrazo.Utils.Silverlight.RelayCommand IDialogViewModel<IGuardedRouteFromArchiveDataView, IGuardedRouteFromArchiveDataViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// Handlers added through the interface are stored on the base event, so they are called
        /// whenever the base class closes the view.
        /// </summary>
        event Action<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult> IDialogViewModel<IGuardedRouteFromArchiveDataView, IGuardedRouteFromArchiveDataViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value;  }
            remove { base.OnViewClosed -= value;  }
        }

        #endregion
    }
}
