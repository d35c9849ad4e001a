/*
 * Carries a caption and one AutomaticExportItem to edit, both read-write, for a dialog view model
 * that implementers must also make disposable.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditAutomaticExportSettingViewModel
    : IDialogViewModel<IEditAutomaticExportSettingView, IEditAutomaticExportSettingViewModel>,
      IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        AutomaticExportItem AutoExportSetting
        {
            get;
            set;
        }
    }
}
