using System;
using System.Windows.Browser;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Opens addresses in the web browser that hosts the application.
    /// </summary>
    public class ExternalWebBrowser : IExternalWebBrowser
    {
        /// <param name="extUri">the address to open</param>
        /// <param name="extTarget">the browser window or frame, e.g. "_blank" for a new window</param>
        public void OpenURI(Uri extUri, String extTarget)
        {
            if (extUri == null)
                throw new ArgumentNullException("extUri");

            HtmlPage.Window.Navigate(extUri, extTarget);
        }
    }
}
