/*
 * Exposes only one value for the help dialog, a read-only NewestFunctionTimeGMT timestamp.
 */
using System;

using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IHelpViewModel
    : IDialogViewModel<IHelpView, IHelpViewModel>,
      IDisposable
    {
        DateTime NewestFunctionTimeGMT
        {
            get;
        }
    }
}
