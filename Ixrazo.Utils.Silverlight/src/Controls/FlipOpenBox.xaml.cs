/*
 * UserControl with a header that shows its content area while the mouse is over the header. Header
 * and Content are dependency properties whose change callbacks copy the new value into the named
 * parts header and contentSpace. Hovering stops any running animation, makes the content visible
 * and plays the open storyboard; leaving plays the close storyboard. The content is collapsed on
 * load and again when the close animation completes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Ixrazo.Utils.Silverlight.Controls
{
    public partial class FlipOpenBox : UserControl
    {
        #region Header DependencyProperty
        public static DependencyProperty HeaderProperty;
        /// <summary>
        /// Both properties are registered once per type with a null default; each change callback
        /// runs on the instance whose value changed.
        /// </summary>
        static FlipOpenBox()
        {
            var hPropMetaData = new PropertyMetadata(null, OnHeader_ChangedCallback);
            HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(FlipOpenBox), hPropMetaData);

            var cPropMetaData = new PropertyMetadata(null, OnContent_ChangedCallback);
            ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(FlipOpenBox), cPropMetaData);

        }
        private static void OnHeader_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var flipOpenBox = (FlipOpenBox)extDependencyObject;
            flipOpenBox.header.Content = e.NewValue;
        }
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        #endregion

        #region Content DependencyProperty

        public static DependencyProperty ContentProperty;

        private static void OnContent_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            FlipOpenBox flipOpenBox = (FlipOpenBox)extDependencyObject;
            flipOpenBox.contentSpace.Content = e.NewValue;
        }
        /// <summary>
        /// Declared on this type, so setting Content through a FlipOpenBox reference fills
        /// contentSpace instead of replacing the control's own content.
        /// </summary>
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        #endregion


        // ******************************************************************
        public FlipOpenBox()
        {
            // Inizializza il componente
            InitializeComponent();
        }


        // ***************************************************************
        private void header_MouseEnter(object sender, MouseEventArgs e)
        {
            // Stopping both storyboards first keeps a close animation left from the previous hover
            // from continuing once the open starts.
            this.closeContentStoryboard.Stop();
            this.openContentStoryboard.Stop();
            // The content is made visible before the open animation starts, since a collapsed
            // element is not shown while it runs.
            this.contentSpace.Visibility = Visibility.Visible;
            this.openContentStoryboard.Begin();
        }

        // ***************************************************************
        private void header_MouseLeave(object sender, MouseEventArgs e)
        {
            this.closeContentStoryboard.Stop();
            this.openContentStoryboard.Stop();
            // Leaving does not hide the content itself; it stays visible until the close animation
            // finishes.
            this.closeContentStoryboard.Begin();
        }

        // ***************************************************************
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.contentSpace.Visibility = Visibility.Collapsed;
        }

        // ***************************************************************
        private void animationCloseContent_Completed(object sender, System.EventArgs e)
        {
            // Collapses the content once the close animation ends, so the area no longer takes
            // layout space.
            this.contentSpace.Visibility = Visibility.Collapsed;
        }


    }
}
