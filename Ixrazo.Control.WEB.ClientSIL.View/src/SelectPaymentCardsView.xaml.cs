/*
 * Shows a modal dialog with a grid of payment cards and lets a presenter drive it through the
 * ISelectPaymentCardsView and ISilverlightChildWindowView interfaces. The explicit interface
 * members forward to the inherited ChildWindow members, so a caller holding only the interface can
 * attach handlers, set the DataContext, and show or close the window. On load, inside a browser,
 * the hosting plugin gets focus first. The first GotFocus then moves focus to the grid. While the
 * grid has focus, pressing Space in the checkbox column flips the selected row's IsSelected
 * property through reflection.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Input;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class SelectPaymentCardsView : ChildWindow, ISelectPaymentCardsView
    {
        #region ISelectPaymentCardsView Members
        /// <summary>
        /// Becomes false on the first GotFocus, so focus is sent to the grid only once. Later focus
        /// changes inside the window are left alone.
        /// </summary>
        bool firstTimeFocused = true;
        

        public SelectPaymentCardsView()
        {
            // The culture comes from the current thread, so bound dates and numbers are formatted
            // for the user's culture instead of the default en-US that Silverlight elements would
            // otherwise use.
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
            
        }

        


        #endregion
        /// <summary>
        /// Forwards to the inherited UIElement method, so routed-event handlers added through the
        /// interface land on this window.
        /// </summary>
        void ISilverlightView.AddHandler(RoutedEvent routedEvent, System.Delegate handler, bool handledEventsToo)
        {
            base.AddHandler(routedEvent, handler, handledEventsToo);
        }
        void ISilverlightView.RemoveHandler(RoutedEvent routedEvent, System.Delegate handler)
        {
            base.RemoveHandler(routedEvent, handler);
        }
        /// <summary>
        /// Reads and writes the window's own DataContext, so bindings in the XAML resolve against
        /// whatever the presenter assigns here.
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
        



        /// <summary>
        /// Keyboard input does not reach Silverlight inside a browser page until the plugin element
        /// itself has focus. Out of browser there is no hosting page, so this step is skipped.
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
                    // The flag is cleared before calling Focus because focusing the grid raises
                    // GotFocus again as it bubbles up to this window. Any exception from Focus is
                    // swallowed, and no second attempt is made.
                    firstTimeFocused = false;
                    this._selectPaymentCardGrid.Focus();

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

        /// <summary>
        /// Toggles the checkbox of the selected row from the keyboard. This only happens when a row
        /// is selected, the current column's x:Name is "_checkBoxColumn", and the key is Space.
        /// </summary>
        private void _selectPaymentCardGrid_KeyDown(object sender, KeyEventArgs e)
        {
            object row = _selectPaymentCardGrid.SelectedItem;

            if (_selectPaymentCardGrid.SelectedItem != null && (_selectPaymentCardGrid.CurrentColumn.GetValue(NameProperty) as string) == "_checkBoxColumn" && e.Key == Key.Space)
            {

              
                System.Type t = null;
                    // The item type is taken from the first non-null item in ItemsSource, and all
                    // rows are assumed to share it. If the source is empty or holds only nulls, t
                    // stays null and the key press does nothing.
                    foreach (var item in _selectPaymentCardGrid.ItemsSource)
                    {
                        if (item != null)
                        {
                            t = item.GetType();
                            break;
                        }
                    }


                    if (t != null)
                    {
                        try
                        {
                            // The public instance property IsSelected is read from the selected
                            // row and written back negated, so true becomes false and false
                            // becomes true. If the property is missing or is not a bool, the
                            // exception is swallowed and the row stays unchanged.
                            bool isSelecetd = (bool)t.InvokeMember("IsSelected", BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,null, row, null);
                            
                            t.InvokeMember("IsSelected", BindingFlags.SetProperty | BindingFlags.Public | BindingFlags.Instance, null, row, new object[]{!isSelecetd});
                        }
                        catch { }

                    }
            }
        }
    }
}
