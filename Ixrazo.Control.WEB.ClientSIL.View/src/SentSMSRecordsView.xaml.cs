/*
 * Shows a modal dialog for sent SMS records, driven entirely through the ISentSMSRecordsView and
 * ISilverlightChildWindowView interfaces. All of its members are explicit interface
 * implementations that forward to the inherited ChildWindow members: routed-event handlers,
 * DataContext, MouseMove, Loaded, Show, Close and Closed. There is no focus handling and no
 * culture setup, so the content and its bindings come from the XAML and whatever DataContext the
 * presenter assigns.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    

    public partial class SentSMSRecordsView : ChildWindow, ISentSMSRecordsView
    {
       #region ISentSMSRecordsViewView Members



        public SentSMSRecordsView()
        {
            InitializeComponent();
            
        }

        #endregion
        /// <summary>
        /// Routed-event handlers added through the interface are attached to this window via the
        /// inherited UIElement method.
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
        /// Bindings in the XAML resolve against the object the presenter assigns here.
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

        /// <summary>
        /// Opens the window modally through the inherited ChildWindow Show method.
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
        /// Subscribers go onto the ChildWindow's own Closed event, so they are notified whenever
        /// the window closes.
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
