/*
 * Code-behind for a Silverlight child window implementing INewWebNotificationView; when loaded
 * inside a browser page it gives keyboard focus to the plugin element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class NewWebNotificationView : ChildWindow, INewWebNotificationView
    {
        public NewWebNotificationView()
        {
            InitializeComponent();
        }

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // HtmlPage only applies when the app is hosted in a web page, so out-of-browser runs
            // skip this step.
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                System.Windows.Browser.HtmlPage.Plugin.Focus();
            }
        }

    }


}
