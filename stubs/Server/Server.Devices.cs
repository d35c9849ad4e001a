// Stand-in for the server's vehicles area of WebUIServices. The client's vehicle list is filled
// only by DeviceChanged pushes: after Login (Server.Login.cs) and after each change of a vehicle
// (PushDeviceChanged). The operations that read or change vehicles go here.
using System;
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>
        /// The extended configs of the user's vehicles changed since the version the client holds
        /// (the client asks at every login and keeps them in its local storage); all in one batch.
        /// </summary>
        public WatchedDeviceExtendedConfig[] GetNewerThanDeviceExtendedConfig(DateTime extLastExtendeConfigDbVersion, out bool extCompleted)
        {
            extCompleted = true;
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser();
                return Data.ExtendedConfigs
                    .Where(c => !c.IsDeleted && Data.UserSeesDevice(user, c.DeviceID) && c.ObjectVersion.Ticks > extLastExtendeConfigDbVersion.Ticks)
                    .OrderBy(c => c.ObjectVersion)
                    .ToArray();
            }
        }

        /// <summary>Pushes the vehicle (DeviceChanged) to every session whose user sees it.</summary>
        static void PushDeviceChanged(WatchedDevice device)
        {
            Guid[] viewers;
            lock (Data.SyncRoot)
                viewers = Data.Users.Where(u => Data.UserSeesDevice(u, device.ID)).Select(u => u.ID).ToArray();
            ServerSession.PushToUsers(viewers, cb => cb.DeviceChanged(device));
        }
    }
}
