namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// Makes the empty track of a device, with the UI dispatcher and the description given.
    /// </summary>
    public class MapDeviceTrackFactory : IMapDeviceTrackFactory
    {
        public MapDeviceTrack Create(IUIDispatcher extDispatcher, Guid extDeviceID, String extTracDescription)
        {
            return new MapDeviceTrack(extDispatcher, extDeviceID) { TrackDescription = extTracDescription };
        }
    }
}
