/*
 * Holds one device's monthly SMS notification limit as a read-write int, next to its DeviceID.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
	public interface IEditDeviceSMSNotificationLimitViewModel
	: IDialogViewModel<IEditDeviceSMSNotificationLimitView, IEditDeviceSMSNotificationLimitViewModel>,
	  IDisposable
	{
		Guid DeviceID
		{
			get;
			set;
		}
		
		int NotificationSMSMonthlyLimit
		{
			get;
			set;
		}
	}
}
