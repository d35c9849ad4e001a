/*
 * A child window for choosing a device. It gives its active and inactive device tabs to a
 * presenter through ISelectDeviceView. Explicit ISilverlightView and ISilverlightChildWindowView
 * members forward to the ChildWindow base. Code holding only those interfaces can attach routed
 * handlers, set the DataContext, subscribe to MouseMove, Loaded and Closed, and show or close the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.Silverlight.NoPartiallyTrustedCallers.Controls;
using Ixrazo.Utils.Silverlight.NoPartiallyTrustedCallers.DataGrid;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class SelectDevicePage : ChildWindow, ISelectDeviceView, ISilverlightChildWindowView, ISilverlightView
    {
        public SelectDevicePage()
        {
            InitializeComponent();
        }

        #region DI interfaces realization

        #region ISilverlightView

        void ISilverlightView.AddHandler(RoutedEvent routedEvent, Delegate handler, bool handledEventsToo)
        {
            base.AddHandler(routedEvent, handler, handledEventsToo);
        }

        void ISilverlightView.RemoveHandler(RoutedEvent routedEvent, Delegate handler)
        {
            base.RemoveHandler(routedEvent, handler);
        }

        object ISilverlightView.DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
            }
        }

        event MouseEventHandler ISilverlightView.MouseMove
        {
            add
            {
                base.MouseMove += value;
            }
            remove
            {
                base.MouseMove -= value;
            }
        }

        event RoutedEventHandler ISilverlightView.Loaded
        {
            add
            {
                base.Loaded += value;
            }
            remove
            {
                base.Loaded -= value;
            }
        }

        #endregion

        /// <summary>
        /// ChildWindow shows modally over the application content. Close raises Closed, which
        /// reaches handlers added through the interface because they were attached to base.Closed.
        /// </summary>
        void ISilverlightChildWindowView.Show()
        {
            base.Show();
        }

        void ISilverlightChildWindowView.Close()
        {
            base.Close();
        }

        /// <summary>
        /// Adding and removing go straight to the base event, so a handler removed through the
        /// interface is detached from the window itself.
        /// </summary>
        event EventHandler ISilverlightChildWindowView.Closed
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

        #region ISelectDeviceView Members

        /// <summary>
        /// Both tab getters return named XAML elements as plain objects, without exposing their
        /// control type.
        /// </summary>
        public object ActiveDevicesTab { get { return this._activeDevicesTab; } }

        public object InactiveDevicesTab { get { return this._inactiveDevicesTab; } }

        #endregion

        #endregion DI interfaces realization
    }
}
