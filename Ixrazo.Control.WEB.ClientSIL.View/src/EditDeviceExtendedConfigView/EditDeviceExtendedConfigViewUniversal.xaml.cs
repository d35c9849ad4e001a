/*
 * Child dialog built from its XAML, whose only added member hands the embedded
 * extendedConfigControl's DriverNullItem to callers of its view interface.
 */
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View.EditDeviceExtendedConfigView
{
    public partial class EditDeviceExtendedConfigViewUniversal : ChildWindow, IEditDeviceExtendedConfigViewUniversal
    {
        public EditDeviceExtendedConfigViewUniversal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the control's value on every get; nothing is stored here.
        /// </summary>
        public RidesBookDriver NullDriver
        {
            get
            {
                return extendedConfigControl.DriverNullItem;
            }
        }
    }
}
