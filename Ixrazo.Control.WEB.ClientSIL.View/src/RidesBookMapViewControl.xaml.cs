/*
 * Code-behind for a map user control that sets the control's language from the thread culture and
 * fades three overlay elements up on hover and down on leave. The expander also stays more opaque
 * while expanded. Its ISilverlightView members forward routed handlers, DataContext and the
 * MouseMove and Loaded events to the control itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Threading;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class RidesBookMapViewControl : UserControl, IRidesBookMapView, ISilverlightView
    {
        public RidesBookMapViewControl()
        {
            // Set before InitializeComponent so the elements loaded from XAML inherit this
            // language and bindings format numbers and dates by the thread culture instead of the
            // default.
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
        }

        private void mapLegend_MouseEnter(object sender, MouseEventArgs e)
        {
            mapLegend.Opacity = 0.9;
        }

        private void mapLegend_MouseLeave(object sender, MouseEventArgs e)
        {
            mapLegend.Opacity = 0.4;
        }

        private void dayReportDataControlling_MouseEnter(object sender, MouseEventArgs e)
        {
            dayReportDataControlling.Opacity = 0.9;
        }

        private void dayReportDataControlling_MouseLeave(object sender, MouseEventArgs e)
        {
            dayReportDataControlling.Opacity = 0.45;
        }

        private void eventsExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            // eventsExpander can be null if the event is raised before InitializeComponent has
            // assigned the field.
            if (eventsExpander != null)
                eventsExpander.Opacity = 0.4;
        }

        private void eventsExpander_Expanded(object sender, RoutedEventArgs e)
        {
            if (eventsExpander != null)
                eventsExpander.Opacity = 0.75;
        }

        private void eventsExpander_MouseEnter(object sender, MouseEventArgs e)
        {
            if (eventsExpander != null)
                eventsExpander.Opacity = 0.75;
        }

        private void eventsExpander_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving keeps 0.75 while expanded, so 0.4 applies only to a collapsed expander;
            // collapsing with the pointer still over it also drops to 0.4 through
            // eventsExpander_Collapsed.
            if ((eventsExpander != null) && (!eventsExpander.IsExpanded))
                eventsExpander.Opacity = 0.4;
        }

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
