/*
 * Code-behind for the extended-configuration dialog variant used for level devices. It passes on
 * the embedded control's null-object driver through its view interface and adds no other logic.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.View.Resources;
using Ixrazo.Utils.Silverlight.Interface;
using System.Resources;
using System.Windows.Markup;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View.EditDeviceExtendedConfigView
{
    public partial class EditDeviceExtendedConfigViewLevel : ChildWindow, IEditDeviceExtendedConfigViewLevel
    {
        public EditDeviceExtendedConfigViewLevel()
        {
            InitializeComponent();
        }


        public RidesBookDriver NullDriver
        {
            get
            {
                // Delegates to the embedded control, so this dialog and the control share one
                // null-driver instance across all reads.
                return extendedConfigControl.DriverNullItem;
            }
        }
    }
}
