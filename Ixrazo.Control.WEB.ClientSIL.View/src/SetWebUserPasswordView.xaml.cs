/*
 * Shows a modal dialog for setting a web user's password, with OK and Cancel buttons, controlled
 * through the ISetWebUserPasswordView and ISilverlightChildWindowView interfaces. The explicit
 * interface members forward routed-event handlers, DataContext, MouseMove, Loaded, Show, Close and
 * Closed to the inherited ChildWindow members. The buttons only set DialogResult, which closes the
 * window. Whatever reads or checks the entered values has to do so through the DataContext or
 * Closed subscribers.
 */
using Ixrazo.Control.WEB.ClientSIL.Interface;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class SetWebUserPasswordView : ChildWindow, ISetWebUserPasswordView
    {
        #region ISetWebUserPasswordView Members



        public SetWebUserPasswordView()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Setting DialogResult to true closes the ChildWindow and leaves true for Closed
        /// subscribers to read.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        /// <summary>
        /// Setting DialogResult to false closes the window as cancelled.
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
        /// <summary>
        /// The presenter's object assigned here becomes the binding source for the fields in the
        /// XAML.
        /// </summary>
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
        /// Subscribers are attached to the ChildWindow's Closed event, which fires after either
        /// button has set DialogResult.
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
