/*
 * Collects what is needed to build a guarded route from archived data: a caption, the device, a
 * begin time, an end time and a route description. The device and the time window match the three
 * parameters of IConfigViewModel.CreateGuardedRouteFromArchiveData.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IGuardedRouteFromArchiveDataViewModel
        :
            IDialogViewModel<IGuardedRouteFromArchiveDataView, IGuardedRouteFromArchiveDataViewModel>,
            IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }
        
        Guid DeviceID 
        { 
            get; 
            set; 
        }

        DateTime BeginTime 
        { 
            get; 
            set; 
        }

        DateTime EndTime 
        { 
            get; 
            set; 
        }

        string GuardedRouteDescription 
        { 
            get; 
            set; 
        }
    }
}
