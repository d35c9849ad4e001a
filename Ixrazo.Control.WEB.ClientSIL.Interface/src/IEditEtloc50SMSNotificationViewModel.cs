/*
 * Configures one device's SMS notifications for four user events, numbered 1 to 4. Each event has
 * the same four read-write members: an enabled flag, a message template and two telephone numbers.
 * The whole contract is therefore DeviceID plus sixteen event members.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditEtloc50SMSNotificationViewModel
    :
        IDialogViewModel<IEditEtloc50SMSNotificationView, IEditEtloc50SMSNotificationViewModel>,
        IDisposable
    {
        Guid DeviceID
        {
            get;
            set;
        }
        
        /// <summary>
        /// Each event's members carry the event number between underscores, as in
        /// UserEvent_2_NotificationSMSTlfNumber1. Adding an event means adding all four members in
        /// that pattern.
        /// </summary>
        bool UserEvent_1_NotificationSMSEnabled
        {
            get;
            set;
        }
        string UserEvent_1_NotificationSMSTemplate
        {
            get;
            set;
        }
        string UserEvent_1_NotificationSMSTlfNumber1
        {
            get;
            set;
        }
        /// <summary>
        /// Each event has two number slots, both held as strings, so any formatting or check of the
        /// numbers falls to the implementation.
        /// </summary>
        string UserEvent_1_NotificationSMSTlfNumber2
        {
            get;
            set;
        }
        
        bool UserEvent_2_NotificationSMSEnabled
        {
            get;
            set;
        }
        string UserEvent_2_NotificationSMSTemplate
        {
            get;
            set;
        }
        string UserEvent_2_NotificationSMSTlfNumber1
        {
            get;
            set;
        }
        string UserEvent_2_NotificationSMSTlfNumber2
        {
            get;
            set;
        }

        bool UserEvent_3_NotificationSMSEnabled
        {
            get;
            set;
        }
        string UserEvent_3_NotificationSMSTemplate
        {
            get;
            set;
        }
        string UserEvent_3_NotificationSMSTlfNumber1
        {
            get;
            set;
        }
        string UserEvent_3_NotificationSMSTlfNumber2
        {
            get;
            set;
        }
        
        bool UserEvent_4_NotificationSMSEnabled
        {
            get;
            set;
        }
        string UserEvent_4_NotificationSMSTemplate
        {
            get;
            set;
        }
        string UserEvent_4_NotificationSMSTlfNumber1
        {
            get;
            set;
        }
        string UserEvent_4_NotificationSMSTlfNumber2
        {
            get;
            set;
        }
    }
}
