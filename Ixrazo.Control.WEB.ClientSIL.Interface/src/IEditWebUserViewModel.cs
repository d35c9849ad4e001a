/*
 * Edits a WebUser and keeps the password apart from the user object, in User_Password. It derives
 * from IViewModel and reports closing through its own OnViewClosed event carrying a
 * MessageBoxResult, as the password and driver contracts do.
 */
using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditWebUserViewModel
    :
        IViewModel<IEditWebUserView>,
        IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        /// <remarks>
        /// (<see cref="IEditWebUserViewModel"/>, <see cref="MessageBoxResult"/>)
        /// </remarks>
        event Action<IEditWebUserViewModel, MessageBoxResult> OnViewClosed;

        WebUser User
        {
            get;
            set;
        }

        string User_Password
        {
            get;
            set;
        }
    }
}
