/*
 * The newsletter settings dialog. In the browser, Loaded gives focus to the plugin first, and the
 * first GotFocus then moves focus to the _newsletterActive control. The constructor sets Language
 * from the current thread's culture before InitializeComponent, so the loaded XAML content takes
 * on that culture.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows.Browser;
using Ixrazo.Control.WEB.ClientSIL.Interface;



namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class NewsletterSettingsView : ChildWindow, INewsletterSettingsView
    {
        bool firstTimeFocused = true;

        
        public NewsletterSettingsView()
        {
            // Get rid of localization-related error which raises only in SL5, but not in SL4
            this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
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
                    // The flag is cleared first, so only the first focus event tries this, even if
                    // Focus throws.
                    firstTimeFocused = false;
                    _newsletterActive.Focus();
                }
                catch { }
            }
        }
    }
}
