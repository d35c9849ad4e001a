// Stand-in for the Silverlight SDK's ChildWindow (System.Windows.Controls.dll): Show() puts the
// window on screen (it joins ChildWindow.OpenWindows, which the host prints, its tree is loaded and
// it takes the focus); Close() raises Closing (which can cancel) and, if not cancelled, takes it
// off screen and raises Closed. As in Silverlight, setting DialogResult closes the window, and a
// window closed any other way gets DialogResult false. Nothing is drawn; the window is not modal
// to the code (Show returns at once, as it did).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class ChildWindow : ContentControl
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(object), typeof(ChildWindow), new PropertyMetadata(null));
        public static readonly DependencyProperty HasCloseButtonProperty = DependencyProperty.Register("HasCloseButton", typeof(bool), typeof(ChildWindow), new PropertyMetadata(true));
        public static readonly DependencyProperty OverlayBrushProperty = DependencyProperty.Register("OverlayBrush", typeof(Brush), typeof(ChildWindow), new PropertyMetadata(null));
        public static readonly DependencyProperty OverlayOpacityProperty = DependencyProperty.Register("OverlayOpacity", typeof(double), typeof(ChildWindow), new PropertyMetadata(1.0));

        /// <summary>Host: the windows on screen, oldest first (the last one is on top). The host clears it at each start.</summary>
        public static readonly List<ChildWindow> OpenWindows = new List<ChildWindow>();

        private bool? dialogResult;
        private bool isOpen;

        public object Title { get { return GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public bool HasCloseButton { get { return (bool)GetValue(HasCloseButtonProperty); } set { SetValue(HasCloseButtonProperty, value); } }
        public Brush OverlayBrush { get { return (Brush)GetValue(OverlayBrushProperty); } set { SetValue(OverlayBrushProperty, value); } }
        public double OverlayOpacity { get { return (double)GetValue(OverlayOpacityProperty); } set { SetValue(OverlayOpacityProperty, value); } }

        /// <summary>true: accepted, false: cancelled, null: not decided yet. Setting it closes the window.</summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                if (isOpen) Close();
            }
        }

        public event EventHandler Closed;
        public event EventHandler<CancelEventArgs> Closing;

        /// <summary>Opens the window: it goes on screen, its tree is loaded, it gets the focus.</summary>
        public void Show()
        {
            if (isOpen) return;
            isOpen = true;
            dialogResult = null;
            OpenWindows.Add(this);
            RaiseLoadedTree();
            OnOpened();
            Focus();
        }

        /// <summary>Closes the window unless a Closing handler cancels; a window closed without a result gets false.</summary>
        public void Close()
        {
            if (!isOpen) return;
            var e = new CancelEventArgs();
            OnClosing(e);
            if (e.Cancel)
            {
                dialogResult = null;
                return;
            }
            if (!dialogResult.HasValue) dialogResult = false;
            isOpen = false;
            OpenWindows.Remove(this);
            RaiseUnloadedTree();
            OnClosed(EventArgs.Empty);
        }

        protected virtual void OnOpened() { }

        protected virtual void OnClosing(CancelEventArgs e)
        {
            if (Closing != null) Closing(this, e);
        }

        protected virtual void OnClosed(EventArgs e)
        {
            if (Closed != null) Closed(this, e);
        }
    }
}
