/*
 * Child dialog for device permissions with no code beyond building its XAML content; it only ties
 * that content to IEditDevicePermissionsView.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class EditDevicePermissionsView : ChildWindow, IEditDevicePermissionsView
    {
        public EditDevicePermissionsView()
        {
            InitializeComponent();
        }
    }
}
