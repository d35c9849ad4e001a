/*
 * Shows a modal dialog for choosing a ride reason. Its code-behind only adapts the ChildWindow to
 * the ISelectRideReasonView and ISilverlightChildWindowView interfaces and sets the initial focus.
 * The explicit interface members forward handlers, DataContext, Show, Close and Closed to the
 * inherited ChildWindow members. This view does not set Language from the thread culture, so its
 * bindings keep the default formatting. Focus goes straight to the _rideReason control when the
 * window loads, with no first-focus flag.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class SelectRideReasonView : ChildWindow, ISelectRideReasonView
    {
        #region ISelectReasonView Members



        public SelectRideReasonView()
        {
            InitializeComponent();
           
        }
        #endregion
        /// <summary>
        /// Forwards to the inherited UIElement method, so handlers added through the interface are
        /// attached to this window.
        /// </summary>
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
        



        private void ChildWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //check if running out of browser
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                //set focus to plugin
                HtmlPage.Plugin.Focus();
            }
            // This runs after the plugin has been focused (in the browser case), so the keyboard
            // focus given to _rideReason lies inside a plugin that can actually receive keys.
            this._rideReason.Focus();
        }

        #region ISilverlightChildWindowView Members

        /// <summary>
        /// Shows the window through its own Show method, letting a presenter open the dialog
        /// without knowing the concrete class.
        /// </summary>
        void Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView.Show()
        {
            this.Show();
        }

        void Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Subscribers are attached to the ChildWindow's own Closed event, which fires however the
        /// window is closed.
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
