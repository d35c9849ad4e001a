/*
 * Holds one device's fuel volume per tick as a read-write float, next to the DeviceID it applies
 * to.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
	public interface IEditDeviceFuelVolumePerOneTickViewModel
	: IDialogViewModel<IEditDeviceFuelVolumePerOneTickView, IEditDeviceFuelVolumePerOneTickViewModel>,
	  IDisposable
	{
		float FuelVolumePerOneTickCm3
		{
			get;
			set;
		}

		Guid DeviceID
		{
			get;
			set;
		}
	}
}
