/*
 * Implements a map pushpin control that shows an image and, when description text is present, a
 * flag made of three parts (_descriptionFlag, _descriptionFlagBorder, _flagLine) that are shown or
 * hidden together. Dependency property callbacks push image, brush and text values straight into
 * those parts. On each size change, MapPushpin_SizeChanged recomputes translation and scale-centre
 * values. These are exposed as notifying properties and raised through CallPropertyChanged, which
 * moves notifications onto the UI dispatcher. The constructor that takes arguments also starts
 * hover storyboards on mouse enter and leave.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Maps.MapControl;

namespace Ixrazo.Utils.SilverlightMap
{
    public partial class MapPushpin : UserControl, INotifyPropertyChanged, IDisposable
    {
        #region INotifyPropertyChanged

        /// <summary>
        /// Raises PropertyChanged on the control's dispatcher thread. From any other thread it
        /// queues itself there and discards any exception BeginInvoke throws.
        /// </summary>
        protected void CallPropertyChanged(String propertyName)
        {
            if (!Dispatcher.CheckAccess())
            {
                try
                {
                    Dispatcher.BeginInvoke(new Action<String>(CallPropertyChanged), propertyName);
                }
                catch
                {
                }
            }
            else
            {
                // Copying the delegate to a local means that a handler removed by another thread
                // between the null check and the call cannot leave a null to invoke.
                var lNotifyHandler = propertyChanged;
                if (lNotifyHandler != null)
                {
                    PropertyChangedEventArgs lEventArgs =
                        new PropertyChangedEventArgs(propertyName);
                    lNotifyHandler(this, lEventArgs);
                }
            }
        }

        event PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Custom accessors update the backing delegate without a lock: read the current value,
        /// build the new delegate, and swap it in only if the field still holds what was read.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler lNewHeadler;
                PropertyChangedEventHandler lAction = propertyChanged;
                do
                {
                    lNewHeadler = lAction;
                    PropertyChangedEventHandler lCombinedHeader =
                        (PropertyChangedEventHandler)Delegate.Combine(lNewHeadler, value);
                    // CompareExchange returns the value the field held. If another thread changed
                    // it meanwhile, that value differs from lNewHeadler and the loop retries with
                    // it. For example, reading A and then having another thread store A+C makes
                    // the exchange fail, and the next pass combines A+C with value.
                    lAction = Interlocked.CompareExchange(ref propertyChanged, lCombinedHeader, lNewHeadler);
                } while (lAction != lNewHeadler);
            }

            remove
            {
                PropertyChangedEventHandler lNewHeadler;
                PropertyChangedEventHandler lAction = propertyChanged;
                do
                {
                    lNewHeadler = lAction;
                    PropertyChangedEventHandler lRemoveHeader =
                        (PropertyChangedEventHandler)Delegate.Remove(lNewHeadler, value);
                    lAction = Interlocked.CompareExchange(ref propertyChanged, lRemoveHeader, lNewHeadler);
                } while (lAction != lNewHeadler);
            }
        }

        #endregion


        /// <summary>
        /// Changing the image replaces the content of _content through
        /// OnPushpinImage_ChangedCallback.
        /// </summary>
        public static DependencyProperty PushpinImageProperty = DependencyProperty.Register(
            "PushpinImage",
            typeof (Image),
            typeof (MapPushpin), 
                new PropertyMetadata(null, OnPushpinImage_ChangedCallback));

        public static DependencyProperty DescriptionFlagForegroundProperty = DependencyProperty.Register(
            "DescriptionFlagForeground",
            typeof (Brush),
            typeof (MapPushpin), new PropertyMetadata(null, OnDescriptionFlagForeground_ChangedCallback));

        public static DependencyProperty DescriptionFlagBackgroundProperty = DependencyProperty.Register(
            "DescriptionFlagBackground",
            typeof (Brush),
            typeof (MapPushpin), new PropertyMetadata(null, OnDescriptionFlagBackground_ChangedCallback));
        /// <summary>
        /// Text changes also toggle the flag's visibility; see
        /// OnDescriptionFlagText_ChangedCallback.
        /// </summary>
        public static DependencyProperty DescriptionFlagTextProperty = DependencyProperty.Register(
            "DescriptionFlagText",
            typeof(String),
                typeof(MapPushpin), new PropertyMetadata(null, OnDescriptionFlagText_ChangedCallback));

        /// <summary>
        /// Backing fields for the placement properties; all start at 0 until the first size change.
        /// </summary>
        private double _translateX;
        private double _translateY;
        private double _scaleCenterX;
        private double _scaleCenterY;

        private bool alreadyDisposed;

        private void OnMouseEnter(object sender, MouseEventArgs e)
        {
            _storyBoardMouseEnter.Begin();
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            _storyBoardMouseLeave.Begin();
        }

        public Location MapLocation
        {
            get; private set;
        }

        /// <summary>
        /// Setting DataContext to this lets bindings without their own source read TranslateX and
        /// the other notifying properties. The flag parts start collapsed, so a size change uses
        /// the centred layout.
        /// </summary>
        public MapPushpin()
        {
            this.DataContext = this;
            this.InitializeComponent();
            SizeChanged += MapPushpin_SizeChanged;
            _descriptionFlag.Visibility = Visibility.Collapsed;
            _descriptionFlagBorder.Visibility = Visibility.Collapsed;
            _flagLine.Visibility = Visibility.Collapsed;
        }

     #region position properties
        public virtual Double TranslateX
        {
            get { return _translateX; }
            // The setter raises a change only when the value differs, so repeated size events with
            // the same layout fire no notifications.
            set
            {
                if (value != _translateX)
                {
                    _translateX = value;
                    CallPropertyChanged("TranslateX");
                }
            }
        }

        public virtual Double TranslateY
        {
            get { return _translateY; }
            set
            {
                if (value != _translateY)
                {
                    _translateY = value;
                    CallPropertyChanged("TranslateY");
                }
            }
        }

        public virtual Double ScaleCenterX
        {
            get { return _scaleCenterX; }
            set
            {
                if (value != _scaleCenterX)
                {
                    _scaleCenterX = value;
                    CallPropertyChanged("ScaleCenterX");
                }
            }
        }

        public virtual Double ScaleCenterY
        {
            get { return _scaleCenterY; }
            set
            {
                if (value != _scaleCenterY)
                {
                    _scaleCenterY = value;
                    CallPropertyChanged("ScaleCenterY");
                }
            }
        }
        #endregion


        /// <summary>
        /// Requires a non-null image and location and throws ArgumentNullException otherwise. The
        /// flag shows only for non-empty text, and a null brush leaves that part's brush unchanged.
        /// </summary>
        public MapPushpin(Image extImage, Location extLocation, String extFlagDescription, Brush extFlagBackground, Brush extFlagForeground)
		{
		    this.DataContext = this;
		    this.InitializeComponent();

            if (extImage == null)
            {
                throw new ArgumentNullException("extImage");
            }

            if (extLocation == null)
            {
                throw new ArgumentNullException("extLocation");
            }

            // A new GUID string gives each pushpin a distinct Name.
            Name = Guid.NewGuid().ToString();
            MapLocation = extLocation;
            _content.Content = extImage;
            SizeChanged += MapPushpin_SizeChanged;
            MouseEnter += OnMouseEnter;
            MouseLeave += OnMouseLeave;

            if (extFlagDescription != null && extFlagDescription.Length > 0)
            {
                _descriptionFlag.Content = extFlagDescription;

                if (extFlagBackground != null)
                {
                    _descriptionFlag.Background = extFlagBackground;
                }
                if (extFlagForeground != null)
                {
                    _descriptionFlag.Foreground = extFlagForeground;
                }
                _descriptionFlag.Visibility = Visibility.Visible;
                _descriptionFlagBorder.Visibility = Visibility.Visible;
                _flagLine.Visibility = Visibility.Visible;
            }
            else
            {
                _descriptionFlag.Visibility = Visibility.Collapsed;
                _descriptionFlagBorder.Visibility = Visibility.Collapsed;
                _flagLine.Visibility = Visibility.Collapsed;
            }
		}

        /// <summary>
        /// With the flag visible, this shifts the content and places the scale centre relative to
        /// the whole control. For example, ActualWidth 100, ActualHeight 80, 20x20 content and a
        /// scale target of 1.5 give TranslateX 40, TranslateY -30, ScaleCenterX 50 and ScaleCenterY
        /// 80 - 10*1.5 = 65. Without the flag the content is not shifted and scales about its own
        /// centre, (10, 10) here.
        /// </summary>
        public void MapPushpin_SizeChanged(object sender, SizeChangedEventArgs e)
		{
            if (_descriptionFlag.Visibility == Visibility.Visible)
            {
                TranslateX = ActualWidth/2d - _content.Width/2d;
                TranslateY = -1d*(ActualHeight/2d - _content.Height/2d);
                ScaleCenterX = TranslateX + _content.Width/2d;
                // If the Y scale animation has no To value, a factor of 1 is used.
                ScaleCenterY = ActualHeight - _content.Height/2d*(_scaleAnimationY.To.HasValue ? _scaleAnimationY.To.Value : 1d);
            }
            else
            {
                TranslateX = 0d;
                TranslateY = 0d;
                ScaleCenterX = _content.Width/2d;
                ScaleCenterY = _content.Height/2d;
            }
		}

        public Image PushpinImage
        {
            get { return (Image)GetValue(MapPushpin.PushpinImageProperty); }
            set { SetValue(MapPushpin.PushpinImageProperty, value); }
        }

        public Brush DescriptionFlagForeground
        {
            get { return (Brush)GetValue(MapPushpin.DescriptionFlagForegroundProperty); }
            set { SetValue(MapPushpin.DescriptionFlagForegroundProperty, value); }
        }
        public Brush DescriptionFlagBackground
        {
            get { return (Brush)GetValue(MapPushpin.DescriptionFlagBackgroundProperty); }
            set { SetValue(MapPushpin.DescriptionFlagBackgroundProperty, value); }
        }

        public String DescriptionFlagText
        {
            get { return (String)GetValue(MapPushpin.DescriptionFlagTextProperty); }
            set { SetValue(MapPushpin.DescriptionFlagTextProperty, value); }
        }

        private static void OnPushpinImage_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            Image lImage = (Image)e.NewValue;
            MapPushpin lThis = (MapPushpin)extDependencyObject;
            lThis._content.Content = lImage;
        }

        private static void OnDescriptionFlagForeground_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            Brush lBrush = (Brush)e.NewValue;
            MapPushpin lThis = (MapPushpin)extDependencyObject;
            lThis._descriptionFlag.Foreground = lBrush;
        }

        private static void OnDescriptionFlagBackground_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            Brush lBrush = (Brush)e.NewValue;
            MapPushpin lThis = (MapPushpin)extDependencyObject;
            lThis._descriptionFlag.Background = lBrush;
        }
        /// <summary>
        /// Null or empty text collapses all three flag parts, and any other text shows them; the
        /// constructor that takes arguments uses the same rule.
        /// </summary>
        private static void OnDescriptionFlagText_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            String lString = (String)e.NewValue;
            MapPushpin lThis = (MapPushpin)extDependencyObject;
            lThis._descriptionFlag.Content = lString;
            if (lString != null && lString.Length > 0)
            {
                lThis._descriptionFlag.Visibility = Visibility.Visible;
                lThis._descriptionFlagBorder.Visibility = Visibility.Visible;
                lThis._flagLine.Visibility = Visibility.Visible;
            }
            else
            {
                lThis._descriptionFlag.Visibility = Visibility.Collapsed;
                lThis._descriptionFlagBorder.Visibility = Visibility.Collapsed;
                lThis._flagLine.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Off the UI thread, the call is queued to the application dispatcher and returns. Only an
        /// explicit Dispose clears the image from _content; the finalizer path just sets the flag.
        /// </summary>
        protected virtual void Dispose(bool extDisposing)
        {
            if (!Deployment.Current.Dispatcher.CheckAccess())
            {
                Deployment.Current.Dispatcher.BeginInvoke(new Action<bool>(Dispose), extDisposing);
                return;
            }
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;
                if (extDisposing)
                {
                    _content.Content = null;
                }
            }
        }

        /// <summary>
        /// This runs on the finalizer thread, so Dispose(false) takes the dispatcher branch.
        /// </summary>
        ~MapPushpin()
        {
            Dispose(false);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
