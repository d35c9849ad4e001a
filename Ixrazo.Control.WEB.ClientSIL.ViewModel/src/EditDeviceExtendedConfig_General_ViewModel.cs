using System;
using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// The finished event shared by the extended config dialogs of every device type, as the
    /// 11-parameter ConfigViewModel constructor subscribes to it. The dialogs report their result
    /// through their own OnViewClosed; nothing raises this event.
    /// </summary>
    public static class EditDeviceExtendedConfig_General_ViewModel
    {
        public static event Action<IEditDeviceExtendedConfigViewModel, MessageBoxResult> EditDeviceExtendedConfigFinishedEvent;
    }
}
