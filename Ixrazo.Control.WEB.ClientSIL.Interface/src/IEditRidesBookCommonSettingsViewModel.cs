/*
 * Edits rides book common settings through the same IRidesBookViewGUISettingsInfo type that the
 * column settings dialog uses.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditRidesBookCommonSettingsViewModel
    :
        IDialogViewModel<IEditRidesBookCommonSettingsView, IEditRidesBookCommonSettingsViewModel>,
        IDisposable
    {
        IRidesBookViewGUISettingsInfo GuiSettings
        {
            get;
            set;
        }
    }
}
