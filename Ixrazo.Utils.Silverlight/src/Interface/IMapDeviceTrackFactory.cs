/*
 * Creates a MapDeviceTrack from a UI dispatcher, a device Guid and a description.
 */
using System;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface IMapDeviceTrackFactory
    {
        MapDeviceTrack Create(IUIDispatcher extDispatcher, Guid extDeviceID, String extTracDescription);
    }
}
