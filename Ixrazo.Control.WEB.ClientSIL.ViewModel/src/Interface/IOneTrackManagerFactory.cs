/*
 * Declares a factory that creates one track manager for each device Guid.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IOneTrackManagerFactory
    {
        BaseStationMapTracesManager.OneTrackManager Create(Guid extDeviceID);
    }
}
