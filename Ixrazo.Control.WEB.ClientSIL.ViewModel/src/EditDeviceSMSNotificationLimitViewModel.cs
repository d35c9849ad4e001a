/*
 * Defines the view model for the SMS notification limit dialog. It passes its view, dispatcher and
 * inactivity services to the dialog base class, and it lets both OK and Cancel close the dialog
 * without any check.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;

    public partial class EditDeviceSMSNotificationLimitViewModel : DialogViewModelBase<IEditDeviceSMSNotificationLimitView, IEditDeviceSMSNotificationLimitViewModel>, IEditDeviceSMSNotificationLimitViewModel
    {
        /// <summary>
        /// Because the event is static, its handlers are held by the type itself and are not
        /// released when an instance is disposed or collected.
        /// </summary>
        public static event System.Action<IEditDeviceSMSNotificationLimitViewModel, System.Windows.MessageBoxResult> EditDeviceSMSNotificationLimitFinishedEvent;
        public EditDeviceSMSNotificationLimitViewModel(
            IEditDeviceSMSNotificationLimitView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
        }

        /// <summary>
        /// Returning true keeps the base Cancel command always executable.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// OK is also always allowed, so no range check is applied to NotificationSMSMonthlyLimit
        /// before closing.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            return true;
        }
    }
}
