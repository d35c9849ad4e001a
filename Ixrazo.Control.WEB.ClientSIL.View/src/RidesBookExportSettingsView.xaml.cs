/*
 * Code-behind for a ChildWindow that only forwards members to the window, letting code that holds
 * it as ISilverlightChildWindowView or ISilverlightView show and close it, subscribe to its
 * Closed, MouseMove and Loaded events, attach routed handlers and set its DataContext. Each member
 * is an explicit interface implementation that passes straight through to the ChildWindow or its
 * base class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class RidesBookExportSettingsView : ChildWindow, IRidesBookExportSettingsView, ISilverlightChildWindowView, ISilverlightView
    {
        public RidesBookExportSettingsView()
        {
            InitializeComponent();
        }

        #region Implementation of ISilverlightChildWindowView

        void ISilverlightChildWindowView.Show()
        {
            Show();
        }

        void ISilverlightChildWindowView.Close()
        {
            Close();
        }

        /// <summary>
        /// Handlers added here land on the window's own Closed event, so they are raised by the
        /// window itself and must be removed through this interface or on the window.
        /// </summary>
        event EventHandler ISilverlightChildWindowView.Closed
        {
            add { Closed += value; }
            remove { Closed -= value; }
        }

        #endregion


        #region Implementation of ISilverlightView

        void ISilverlightView.AddHandler(RoutedEvent routedEvent, Delegate handler, Boolean handledEventsToo)
        {
            AddHandler(routedEvent, handler, handledEventsToo);
        }

        void ISilverlightView.RemoveHandler(RoutedEvent routedEvent, Delegate handler)
        {
            RemoveHandler(routedEvent, handler);
        }

        object ISilverlightView.DataContext
        {
            get { return DataContext; }
            set { DataContext = value; }
        }

        event MouseEventHandler ISilverlightView.MouseMove
        {
            add { MouseMove += value; }
            remove { MouseMove -= value; }
        }

        event RoutedEventHandler ISilverlightView.Loaded
        {
            add { Loaded += value; }
            remove { Loaded -= value; }
        }

        #endregion
    }
}
