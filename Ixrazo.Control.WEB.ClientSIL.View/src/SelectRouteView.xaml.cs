/*
 * Shows a modal dialog with a routes grid and OK and Cancel buttons, controlled through the
 * ISelectRouteView and ISilverlightChildWindowView interfaces. The constructor sets Language from
 * the current thread culture before the XAML is loaded, so bound values use the user's formatting.
 * The explicit interface members forward handlers, DataContext, Show, Close and Closed to the
 * inherited ChildWindow members. On load, inside a browser, the hosting plugin gets focus, and the
 * first GotFocus then moves focus to routesGrid. The buttons set DialogResult, which closes the
 * window and tells Closed subscribers how it was dismissed.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class SelectRouteView : ChildWindow, ISelectRouteView
    {
        #region ISelectReasonView Members
        /// <summary>
        /// Only the first GotFocus redirects focus to routesGrid. After that, the user's own focus
        /// moves are not overridden.
        /// </summary>
        bool firstTimeFocused = true;

       

        public SelectRouteView()
        {
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
            
        }

        /// <summary>
        /// Setting DialogResult to true closes the ChildWindow. A Closed handler attached through
        /// the interface can then read true from the window's DialogResult.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        /// <summary>
        /// Setting DialogResult to false also closes the window, which marks the dialog as
        /// cancelled for Closed subscribers.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion
        void ISilverlightView.AddHandler(RoutedEvent routedEvent, System.Delegate handler, bool handledEventsToo)
        {
            base.AddHandler(routedEvent, handler, handledEventsToo);
        }
        void ISilverlightView.RemoveHandler(RoutedEvent routedEvent, System.Delegate handler)
        {
            base.RemoveHandler(routedEvent, handler);
        }
        object ISilverlightView.DataContext
        {
           get { return base.DataContext; }
           set { base.DataContext = value; }
        }
        event System.Windows.Input.MouseEventHandler ISilverlightView.MouseMove
        {
            add { base.MouseMove += value; }
            remove { base.MouseMove -= value; }
        }
        event System.Windows.RoutedEventHandler ISilverlightView.Loaded
        {
            add { base.Loaded += value; }
            remove { base.Loaded -= value; }
        }
        



        /// <summary>
        /// Inside a browser page, the plugin element must hold focus before any Silverlight control
        /// can receive keys. Out of browser there is no hosting page, so this step is skipped.
        /// </summary>
        private void ChildWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //check if running out of browser
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                //set focus to plugin
                HtmlPage.Plugin.Focus();
            }
        }

        private void ChildWindow_GotFocus(object sender, RoutedEventArgs e)
        {
            if (firstTimeFocused)
            {
                try
                {
                    // The flag is cleared before Focus because focusing routesGrid raises a
                    // bubbling GotFocus on this window again. Exceptions from Focus are swallowed,
                    // and no second attempt is made.
                    firstTimeFocused = false;
                    this.routesGrid.Focus();

                }
                catch
                { }
            }
        }

        #region ISilverlightChildWindowView Members

        void Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView.Show()
        {
            this.Show();
        }

        void Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Subscribers are attached to the ChildWindow's own Closed event, which is raised after
        /// DialogResult has been set by either button.
        /// </summary>
        event System.EventHandler Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView.Closed
        {
            add
            {
                base.Closed += value;
            }
            remove
            {
                base.Closed -= value;
            }
        }

        #endregion
    }
}
