/*
 * Turns a WebUser into a WebUserInfoItem and counts that item's enabled device IDs by looking each
 * up through the client services. Devices in UseState Active and devices in any other state are
 * tallied separately. The dispatcher is only handed on to the item.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using System;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Builds WebUserInfoItem objects and fills in their active and inactive device counts from
    /// known devices.
    /// </summary>
    public class WebUserInfoItemFactory : IWebUserInfoItemFactory
    {
        private IUIDispatcher uiDispatcher;
        private IClientViewModelServices clientServices;

        /// <summary>
        /// Both dependencies are required, and a null for either throws before any field is set.
        /// </summary>
        public WebUserInfoItemFactory(IUIDispatcher extUIDispatcher, IClientViewModelServices extClientServices)
        {
            if (extUIDispatcher == null)
            {
                throw new ArgumentNullException("extUIDispatcher");
            }
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }

            uiDispatcher = extUIDispatcher;
            clientServices = extClientServices;
        }

        public WebUserInfoItem Create(WebUser extUser)
        {
            if (extUser == null)
            {
                throw new ArgumentNullException("extUser");
            }
            
            // The device IDs are read from this new item, so the counts match the list that the
            // item itself exposes.
            WebUserInfoItem rc = new WebUserInfoItem(this.uiDispatcher, extUser);

            #region devices count
            int activeCount = 0;
            int inactiveCount = 0;

            // Any device not in UseState Active, whatever its other state, is counted as inactive.
            foreach (Guid devID in rc.EnabledDevices)
            {
                WatchedDevice dev = clientServices.GetDevice(devID);

                if (dev != null)
                {
                    if (dev.Config.UseState == DeviceUseState.Active)
                    {
                        activeCount++;
                    }
                    else
                    {
                        inactiveCount++;
                    }
                }
                else
                {
                    // device missing, do not count
                    continue;
                }
            }

            // For example, three IDs where one is Active, one is in another state and one is
            // unknown to GetDevice give 1 active and 1 inactive, so the sum can be below the ID
            // count.
            rc.ActiveDevicesCount = activeCount;
            rc.InactiveDevicesCount = inactiveCount;
            #endregion

            return rc;
        }
    }
}
