using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The about box dialog; the caller only shows its View.
    /// </summary>
    public interface IAboutBoxViewModel
        : IDialogViewModel<IAboutBoxView, IAboutBoxViewModel>
    {
    }
}
