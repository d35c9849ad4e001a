/*
 * A newsletter reminder dialog that moves focus to the email box the first time it receives focus.
 * In the browser, the Loaded handler first gives focus to the plugin so that keystrokes reach
 * Silverlight.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows.Browser;
using Ixrazo.Control.WEB.ClientSIL.Interface;



namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class NewsletterSettingsReminderView : ChildWindow, INewsletterSettingsReminderView
    {
        bool firstTimeFocused = true;

        
        public NewsletterSettingsReminderView()
        {
            InitializeComponent();
        }


        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                HtmlPage.Plugin.Focus();    // should be done at first, because very slow	
            }
        }


        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    // The flag is cleared before the Focus call, so a failing call, whose
                    // exception is swallowed, is not retried on later focus events.
                    firstTimeFocused = false;
                    _newsletterEmail.Focus();
                }
                catch { }
            }
        }
    }
}
