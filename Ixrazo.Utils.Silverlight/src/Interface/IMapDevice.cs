/*
 * Describes a map device by a readable and writable location and a fixed Guid.
 */
using System;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface IMapDevice
    {
        Ixrazo.Utils.Silverlight.DeviceLocation Position
        {
            get;
            set;
        }
        Guid DeviceID { get; }
    }
}
