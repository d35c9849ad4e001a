/*
 * Code-behind for the extended-configuration dialog variant used for Cytedor devices. Its only
 * member exposes the embedded control's null-object driver through the view interface.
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
    public partial class EditDeviceExtendedConfigViewCytedor : ChildWindow, IEditDeviceExtendedConfigViewCytedor
    {
        public EditDeviceExtendedConfigViewCytedor()
        {
            InitializeComponent();
        }

        public RidesBookDriver NullDriver
        {
            get
            {
                // Reads the embedded control's lazily created driver, so every read returns the
                // one instance that the control keeps.
                return extendedConfigControl.DriverNullItem;
            }
        }
    }
}
