/*
 * User control for extended device configuration that lazily creates one null-object driver. It
 * hands that same object out to every reader.
 */
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.View.Resources;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.View.EditDeviceExtendedConfigView
{
    public partial class EditDeviceExtendedConfigControl : UserControl
    {
        public EditDeviceExtendedConfigControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field stays null until the first read of DriverNullItem.
        /// </summary>
        private RidesBookDriver driverNullItem;
        public RidesBookDriver DriverNullItem
        {
            get
            {
                if (driverNullItem == null)
                {
                    // Created on first access only; every later read returns this same instance,
                    // so callers can compare drivers against it by reference.
                    driverNullItem = new NullRidesBookDriver();
                }
                return driverNullItem;
            }
        }
    }
}
