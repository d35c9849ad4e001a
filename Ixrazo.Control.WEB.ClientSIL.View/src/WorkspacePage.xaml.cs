using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{

    public partial class WorkspacePage : UserControl, IWorkspacePageView
    {

        #region After login Notice Property

        // Wrapper for our ShowAfterLoginNotice Dependency Property using CLR Standard
        public bool ShowAfterLoginNotice
        {
            get { return (bool)GetValue(ShowAfterLoginNoticeProperty); }
            set { SetValue(ShowAfterLoginNoticeProperty, value); }
        }


        // Using a DependencyProperty as the backing store for ShowAfterLoginNotice.    This enables animation, styling, binding, etc...
        static DependencyProperty ShowAfterLoginNoticeProperty = DependencyProperty.Register(
            "ShowAfterLoginNotice",    // Name of our property
            typeof(bool),             // Type of our property
            typeof(WorkspacePage),    // Type of our owner, just give it the outer class for simplicity
            new PropertyMetadata(false, OnShowAfterLoginNotice_ChangedCallback) );


        /// <summary>
        /// This is our Change callback, it accepts a DependencyObject and the args to the event ...
        /// </summary>
        static void OnShowAfterLoginNotice_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // The cast is sound because the property is registered as bool with a default of
            // false, so the value is never null.
            var newValue = (bool)e.NewValue;

            // As you can see the extDependencyObject is the absctract representation of our object
            // So we need to cast it to our type ...
            WorkspacePage theInstance = (WorkspacePage)extDependencyObject;

            // Now we stop the notice animations and restart them when the notice is to be shown ...
            theInstance.storyBoardafterLoginNoticeBorderAnimateSize.Stop();
            // Both storyboards are stopped on every change, so setting the flag to false halts the
            // animation and setting it to true always restarts from the beginning.
            theInstance.storyBoardafterLoginNoticeBorderAnimateVisibility.Stop();
            if (newValue == true)
            {
                // The border is made visible before the storyboards begin, so the animations run
                // on an element that is shown.
                theInstance._afterLoginNoticeBorder.Visibility = Visibility.Visible;
                theInstance.storyBoardafterLoginNoticeBorderAnimateSize.Begin();
                theInstance.storyBoardafterLoginNoticeBorderAnimateVisibility.Begin();
            }
        }


        #endregion After login Notice Property



        #region TAB Properties
        /// <summary>
        /// These expose the tab controls as plain objects, so callers through the view interface
        /// need no Silverlight control types.
        /// </summary>
        public object MonitoringTab { get { return _monitoringTab; } }
        public object RidesBookTab { get { return _ridesBookTab; } }
        public object ConfigTab { get { return _configTab; } }
        #endregion TAB Properties



        public WorkspacePage()
        {
            InitializeComponent();

            // The binding path has no Source, so it resolves against this control's DataContext;
            // two-way mode lets a change made on the page flow back to that context.
            var showAfterLoginNoticeBinding = new System.Windows.Data.Binding("ShowAfterLoginNotice");
            showAfterLoginNoticeBinding.Mode = System.Windows.Data.BindingMode.TwoWay;
            this.SetBinding(ShowAfterLoginNoticeProperty, showAfterLoginNoticeBinding);
        }

    }

}
