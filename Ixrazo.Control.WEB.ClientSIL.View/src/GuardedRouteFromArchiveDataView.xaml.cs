/*
 * Code-behind for a child window about a guarded route from archive data. It applies the current
 * culture to the window and gives the plugin focus when loaded in the browser. On the first focus
 * event it moves focus to the _beginTime control, without selecting any content.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class GuardedRouteFromArchiveDataView : ChildWindow, IGuardedRouteFromArchiveDataView
    {
    #region Private Members

        private bool firstTimeFocused = true;

    #endregion

    #region Constructor

        public GuardedRouteFromArchiveDataView()
        {
            // Done before InitializeComponent so the elements the XAML creates inherit this
            // culture.
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            InitializeComponent();
        }

    #endregion 

    #region Events Declarations

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                HtmlPage.Plugin.Focus();
            }
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused == true)
            {
                try
                {
                    // Cleared before Focus, which raises GotFocus again; the re-entry then does
                    // nothing.
                    firstTimeFocused = false;
                    _beginTime.Focus();
                }
                catch
                {

                }
            }
        }

    #endregion
    }
}
