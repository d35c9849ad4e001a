/*
 * Code-behind for the payment card management child window. It sets the UI language from the
 * current thread culture and focuses the browser plugin on load. The first time the window gets
 * focus, it moves focus to the cards grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Threading;
using System.Windows.Markup;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class PaymentCardsManagementView : ChildWindow, IPaymentCardsManagementView
    {
        private Boolean firstTimeFocused = true;

        public PaymentCardsManagementView()
        {
            // This is set before InitializeComponent so the XAML's bindings format dates and
            // numbers with the thread culture instead of the default en-US.
            this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
        }

        private void ChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                System.Windows.Browser.HtmlPage.Plugin.Focus();
            }
        }
               

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    // The flag is cleared before Focus because the grid's focus raises a bubbling
                    // GotFocus here again. Any exception from Focus is swallowed and the redirect
                    // is not retried.
                    firstTimeFocused = false;
                    paymentCardsGrid.Focus();
                }
                catch { }
            }
        }

        
    }
}
