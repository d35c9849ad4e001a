using System;

namespace Ixrazo.Utils.Silverlight.Interface
{
    /// <summary>
    /// Call external web browser
    /// </summary>
    public interface IExternalWebBrowser
    {
        /// <summary>
        /// Opens the target URI in your browser
        /// </summary>
        /// <param name="extUri">the URI to open</param>
        void OpenURI(Uri extUri, String extTarget);
    }
}
