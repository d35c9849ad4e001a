using Ixrazo.Utils.Silverlight.Interface; 

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// Login modes that the workspace can start in.
    /// </summary>
    public enum LoginModes
    {
        DEFAULT,
        CLIENTINACTIVE,
        LogOut,
        // the same modes under the names that the code uses: a reload after the inactivity
        // logout asks for AUTOLOGOUT, and the login page looks for AutomaticByInactivity
        Standard = DEFAULT,
        STANDARD = DEFAULT,
        AUTOLOGOUT = CLIENTINACTIVE,
        AutomaticByInactivity = CLIENTINACTIVE
    }

    public interface IWorkspacePageViewModel : IViewModel<IWorkspacePageView>, IGeneralViewModel
    {
        /// <summary>
        /// Shows a notice to the user after login.
        /// </summary>
        void MakeAfterLoginNotice(string extNotice);
        /// <summary>
        /// Setting it switches the workspace tab; use a tab object from IWorkspacePageView.
        /// </summary>
        object SelectedTabItem { get; set; }
    }
}
