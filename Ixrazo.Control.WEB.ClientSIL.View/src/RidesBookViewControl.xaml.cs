/*
 * A rides book screen as a user control that hands its named tabs, the histogram pane height and a
 * rides grid to a presenter through IRidesBookView. Explicit ISilverlightView members forward to
 * the UserControl base, so routed handlers, DataContext, MouseMove and Loaded work on this
 * control. Two XAML event handlers adjust input. A right click selects the grid row under the
 * pointer unless that row is already selected. Enter in a bound text box pushes its text to the
 * source at once.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.Silverlight.NoPartiallyTrustedCallers.Controls;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class RidesBookViewControl : UserControl, IRidesBookView, ISilverlightView
    {
        public RidesBookViewControl()
        {
            // Language is set before InitializeComponent, so bindings built from the XAML format
            // numbers and dates with the thread's current culture rather than the XAML default.
            this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);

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

        #region IRidesBookView

        /// <summary>
        /// Each tab getter returns a named element from the XAML, typed only as object, so the
        /// interface needs no control types.
        /// </summary>
        public object RidesTab { get { return this._ridesTab; } }

        public object DaysTab { get { return this._daysTab; } }

        public object MonthsTab { get { return this._monthsTab; } }

        public object EngineCountersTab { get { return this._engineCountersTab; } }
        
        public object EngineCounter2SubTab { get { return this._engineCounter2SubTab; } }

        public object EngineCounter3SubTab { get { return this._engineCounter3SubTab; } }

        public object EngineCounter4SubTab { get { return this._engineCounter4SubTab; } }

        public object EngineCounter5SubTab { get { return this._engineCounter5SubTab; } }

        public object EngineCounter6SubTab { get { return this._engineCounter6SubTab; } }

        public object MapTab { get { return this._mapTab; } }

        public object RidesThroughStateTab { get { return this._ridesThroughStateTab; } }

        /// <summary>
        /// Reads and writes the height of the grid row that holds the histogram pane. For example,
        /// setting new GridLength(0) gives the pane no space.
        /// </summary>
        public GridLength RidesHistogramsPaneHeight
        {
            get
            {
                return _CANTelemetricDatahistogramsPaneRowDefinition.Height;
            }
            set
            {
                _CANTelemetricDatahistogramsPaneRowDefinition.Height = value;
            }
        }

        /// <summary>
        /// Does nothing when no ride is selected. Otherwise the scroll is queued on the Dispatcher
        /// and runs after the current work, such as layout after a selection change.
        /// </summary>
        public void ScrollToSelectedRide()
        {
            if (_ridesGrid.SelectedItem != null)
            {
                // The lambda reads SelectedItem and CurrentColumn when it runs, not when it is
                // queued.
                this.Dispatcher.BeginInvoke(new Action(() => _ridesGrid.ScrollIntoView(_ridesGrid.SelectedItem, _ridesGrid.CurrentColumn)));
            }
        }
        #endregion

        #endregion DI interfaces realization

        /// <summary>
        /// Hit-tests the click point, in root-visual coordinates, against the grid and takes the
        /// first DataGridRow among the elements found there. A click on a header or on empty space
        /// finds no row and changes nothing.
        /// </summary>
        private void DataGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            Point pt = e.GetPosition(Application.Current.RootVisual);
            var dataGrid = sender as DataGrid;

            var result = VisualTreeHelper.FindElementsInHostCoordinates(pt, dataGrid)
                                         .FirstOrDefault(el => el is DataGridRow) as DataGridRow;

            // A row whose item is already selected keeps the current multi-selection. Any other
            // row becomes the selected index, which replaces the selection.
            if (result != null && !dataGrid.SelectedItems.Contains(result.DataContext))
                dataGrid.SelectedIndex = result.GetIndex();
        }

        /// <summary>
        /// TextBox bindings update their source on focus loss by default. Pressing Enter here
        /// commits the Text binding at once, and other keys are ignored.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Any exception is swallowed, including a null reference when the element has no Text
            // binding and GetBindingExpression returns null.
            try
            {
                if (e.Key == System.Windows.Input.Key.Enter)
                {
                    var tb = sender as FrameworkElement;
                    if (tb != null)
                        tb.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                }
            }
            catch
            {
            }
        }
    }
}
