/*
 * Edits a RidesBookDriver under a caption and adds an AutoAssignFictiousDriverCardID flag. Like
 * the password contract, it derives from IViewModel rather than IDialogViewModel. It reports
 * closing through its own OnViewClosed event carrying a MessageBoxResult.
 */
using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDriverViewModel
    :
        IViewModel<IEditDriverView>,
        IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        /// <remarks>
        /// (<see cref="IEditDriverViewModel"/>, <see cref="MessageBoxResult"/>)
        /// </remarks>
        event System.Action<IEditDriverViewModel, MessageBoxResult> OnViewClosed;


        RidesBookDriver Driver
        {
            get;
            set;
        }

        bool AutoAssignFictiousDriverCardID
        {
            get;
            set;
        }
    }
}
