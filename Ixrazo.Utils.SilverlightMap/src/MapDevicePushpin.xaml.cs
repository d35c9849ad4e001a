#region System namespaces
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
#endregion
#region Map namespaces
using Microsoft.Maps.MapControl;
#endregion
#region Library namespaces
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Utils.Silverlight;
#endregion



namespace Ixrazo.Utils.SilverlightMap
{
	/// <summary>
	/// a map pushpin for a device displayed over a map 
	/// </summary>
	public partial class MapDevicePushpin : UserControl, IDisposable
	{
		#region Constants
		/// <summary>
		/// zooming interval on map used for calculation of column and row size
		/// </summary>
		public const double ZOOM_INTERVAL = 0.666666666666;
		#endregion


		#region Map properties
		/// <summary>
		/// the ext map
		/// </summary>
		private OpenStreetMap map;
		#endregion


		/// <summary>
		/// A strong reference to the handler delegate. It keeps the weak handler's target alive for
		/// as long as the pushpin itself is alive.
		/// </summary>
		private EventHandler<MapEventArgs> mapViewChangeOnFrameReference;
		#region Odkaz na metodu pro událost od mapy
			private WeakReferenceEventHandler<MapEventArgs> mapViewChangeOnFrameWeakEventHandler;
		#endregion
		

		#region Reakce na pohyb ukazatele myší
		/// <summary>
		/// mouset entered is true, when mouse cursor is over control, false otherwise
		/// </summary>
		private bool mouseEntered;
		#endregion
		

		
		private void MapViewChangeOnFrame(object sender, MapEventArgs e)
		{
			// This runs on every frame of a map view change, so the image scale follows the zoom
			// smoothly rather than jumping when the view settles.
			ApplyScaling(map.Mode.ZoomRange, map.ZoomLevel);
		}

		#region MapDevicePushpin Properties

		#region ActualImageScale


		/// <summary>
		/// The zoom-dependent image factor, without the 0.5 hover bonus. It starts at 1 and is
		/// rewritten only by ApplyScaling.
		/// </summary>
		public double ActualImageScale { get; private set; }
		#endregion


		#region Property AnimatePosition
		/// <summary>
		/// There is no CLR wrapper. Only storyBoardChangeMapPosition drives this property. The
		/// point holds X as longitude and Y as latitude.
		/// </summary>
		private static DependencyProperty AnimatePositionProperty;

		/// <summary>
		///  function called on AnimatePosition changed
		/// </summary>
		/// <param name="extDependencyObject">the dependency object</param>
		/// <param name="e">the event args</param>
		private static void OnAnimatePosition_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
		{
			Point newPosition = (Point)e.NewValue;
			// Each animation tick moves the pushpin on the map. Latitude comes from Y and
			// longitude from X, mirroring AnimatePositionChange.
			MapDevicePushpin mapDevicePushpin = (MapDevicePushpin)extDependencyObject;			

			// provest zmenu pozice na mape animovane
			MapLayer.SetPosition(mapDevicePushpin, new Location(newPosition.Y, newPosition.X));
		}
		#endregion

		#region Property PushpinImage


		public static DependencyProperty PushpinImageProperty;
		/// <summary>
		/// function called on PushpinImage changed
		/// </summary>
		/// <param name="extDependencyObject">the dependency object</param>
		/// <param name="e">the event args</param>
		private static void OnPushpinImage_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
		{
			Image newImage = (Image)e.NewValue;
			MapDevicePushpin mapDevicePushpin = (MapDevicePushpin)extDependencyObject;

			// update the content
			mapDevicePushpin.pushpinImageContent.Content = newImage;
		}

		/// <summary>
		/// the image of the device
		/// </summary>
		public Image PushpinImage
		{
			get
			{
				return (Image)this.GetValue(PushpinImageProperty);
			}
			set
			{
				this.SetValue(PushpinImageProperty, value);
			}
		}
		#endregion	
	
		#region Property StateImageSources
		/// <summary>
		/// the state images sources
		/// </summary>
		public static DependencyProperty StateImageSourcesProperty;

		/// <summary>
		/// function called on StateImageSources changed
		/// </summary>
		/// <param name="extDependencyObject">the dependency object</param>
		/// <param name="e">the event args</param>
		private static void OnStateImageSources_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
		{
			ImageSource[] newStateImageSources = (ImageSource[])e.NewValue;
			MapDevicePushpin mapDevicePushpin = (MapDevicePushpin)extDependencyObject;

			// clear the container content
			mapDevicePushpin.stateImagesContainer.Children.Clear();

			// did it have any value?
			if (newStateImageSources != null && newStateImageSources.Length > 0)
			{
				// yes, add the state images
				foreach (ImageSource newStateImageSource in newStateImageSources)
				{
					mapDevicePushpin.stateImagesContainer.Children.Add(
						new Image()
						{
							Source = newStateImageSource
						}
					);
				}
			}
		}

		/// <summary>
		/// the state image sources
		/// </summary>
		public ImageSource[] StateImageSources
		{
			get
			{
				return (ImageSource[])this.GetValue(StateImageSourcesProperty);
			}
			set
			{
				if (value != null &&
					value.Length > 0)
				{
					// The caller's array is copied. Later edits to it then leave the shown icons
					// alone, and SetValue always gets a new reference, so the change callback
					// fires even when the caller reuses one array.
					value = new List<ImageSource>(value).ToArray();
				}
				this.SetValue(StateImageSourcesProperty, value);
			}
		}


		#endregion
	
		#region Property VisualIdForeground
		/// <summary>
		/// the VisualId foreground
		/// </summary>
		public static DependencyProperty VisualIdForegroundProperty;

		/// <summary>
		/// func called on VisualIdForeground changed
		/// </summary>
		/// <param name="extDependencyObject">the dependency object</param>
		/// <param name="e">the event args</param>
		private static void OnVisualIdForeground_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
		{
			Brush newVisualIdForeground = (Brush)e.NewValue;
			MapDevicePushpin mapDevicePushpin = (MapDevicePushpin)extDependencyObject;

			// set the foreground
			mapDevicePushpin.visualIdLabel.Foreground = newVisualIdForeground;
		}	

		/// <summary>
		/// the VisualId foreground
		/// </summary>
		public Brush VisualIdForeground
		{
			get
			{
				return (Brush)this.GetValue(VisualIdForegroundProperty);
			}
			set
			{
				this.SetValue(VisualIdForegroundProperty, value);
			}
		}
		#endregion

		#region Property VisualIdBackground

		/// <summary>
		/// the VisualId background
		/// </summary>
		public static DependencyProperty VisualIdBackgroundProperty;

		/// <summary>
		/// func called on VisualIdBackground changed
		/// </summary>
		/// <param name="extDependencyObject">the dependency object</param>
		/// <param name="e">the event args</param>
		private static void OnVisualIdBackground_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
		{
			Brush newVisualIdBackground = (Brush)e.NewValue;
			MapDevicePushpin mapDevicePushpin = (MapDevicePushpin)extDependencyObject;

			// set the background
			mapDevicePushpin.visualIdContainer.Background = newVisualIdBackground;
		}	

		/// <summary>
		/// the VisualId background
		/// </summary>
		public Brush VisualIdBackground
		{
			get
			{
				return (Brush)this.GetValue(VisualIdBackgroundProperty);
			}
			set
			{
				this.SetValue(VisualIdBackgroundProperty, value);
			}
		}
		#endregion	
	
		#region Property VisualId

		/// <summary>
		/// the visual Id
		/// </summary>
		public static DependencyProperty VisualIdProperty;

		/// <summary>
		/// func called on VisualId changed
		/// </summary>
		/// <param name="extDependencyObject">the dependency object</param>
		/// <param name="e">the event args</param>
		private static void OnVisualId_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
		{
			string newVisualId = (string)e.NewValue;
			MapDevicePushpin mapDevicePushpin = (MapDevicePushpin)extDependencyObject;

			// visualId
			mapDevicePushpin.visualIdLabel.Content = newVisualId;
		}	

		/// <summary>
		/// the visual id
		/// </summary>
		public string VisualId
		{
			get
			{
				return (string)this.GetValue(VisualIdProperty);
			}
			set
			{
				this.SetValue(VisualIdProperty, value);
			}
		}

		#endregion	
	
		#region Property Direction

		/// <summary>
		/// the direction
		/// </summary>
		public double Direction
		{
			get
			{
				return this.rotateImageTransform.Angle;
			}
			set
			{
				// The new rotation starts where the previous target ended. On the first call To is
				// still null, so From is null too and the animation starts from the current angle.
				storyBoardChangeDirection.Stop();
				rotateAnimation.From = rotateAnimation.To;
				rotateAnimation.To = value;
				storyBoardChangeDirection.Begin();
			}
		}

		#endregion


		#region Property PushpinImageSizePx
		public int _pushpinImageSizePx;

		public int PushpinImageSizePx
		{
			get
			{
				return _pushpinImageSizePx;
			}
			set
			{
				// An equal size does nothing, so ImageSizeChanged is skipped.
				if (value != _pushpinImageSizePx)
				{
					_pushpinImageSizePx = value;
					ImageSizeChanged();
				}
			}
		}
		#endregion
		#endregion

		#region MapDevicePushpin Method

		#region AnimatePositionChange

		public void AnimatePositionChange(Location extOriginalLocation, Location extNewLocation)
		{
			storyBoardChangeMapPosition.Stop();
			// Same X = longitude, Y = latitude layout that OnAnimatePosition_ChangedCallback reads
			// back.
			positionPointAnimation.From = new Point(extOriginalLocation.Longitude, extOriginalLocation.Latitude);
			positionPointAnimation.To = new Point(extNewLocation.Longitude, extNewLocation.Latitude);
			storyBoardChangeMapPosition.Begin();
		}
		#endregion



		#region OnResize


		/// <summary>
		/// Below two thirds of the top zoom level the factor is 1. From there it rises linearly to
		/// 4.5 at the top. For example, with ZoomRange.To = 21, growth begins at 14, zoom 17.5
		/// gives 2.75 and zoom 21 gives 4.5.
		/// </summary>
		private void ApplyScaling(Range<double> extZoomRange, double currentZoomLevel)
		{
			double factor = 1;
			double scaleZoomLevelBeginFrom = extZoomRange.To * ZOOM_INTERVAL;
			if (currentZoomLevel >= scaleZoomLevelBeginFrom)
			{
				factor = 1 + 3.5 * (currentZoomLevel - scaleZoomLevelBeginFrom) / (extZoomRange.To - scaleZoomLevelBeginFrom);
			}
			ActualImageScale = factor;

			// While hovered, the 0.5 enlargement stays applied, so a zoom change during hover does
			// not drop it.
			if (mouseEntered)
			{
				imageScaleTransformation.ScaleX = ActualImageScale + 0.5;
				imageScaleTransformation.ScaleY = ActualImageScale + 0.5;
			}
			else
			{
				imageScaleTransformation.ScaleX = ActualImageScale;
				imageScaleTransformation.ScaleY = ActualImageScale;
			}

			// The image row grows with the scale, so the label and state icons stay below the
			// enlarged image. The hover bonus is left out, so hovering does not shift the label.
			imageGridRow.Height = new GridLength((PushpinImageSizePx * ActualImageScale));
		}

		/// <summary>
		/// Builds a clip that covers the whole control from the image row's bottom edge down. Above
		/// that it adds a centred column as wide as the scaled image, which may reach above the
		/// control's top. For example, size 16, scale 1 and hovered give width 24 and middle 16, so
		/// the column spans x = ActualWidth/2 ± 12 and y from -8 to 16.
		/// </summary>
		private void UpdateClip()
		{
			double width;
			if (mouseEntered)
			{
				width = PushpinImageSizePx * (ActualImageScale + 0.5);
			}
			else
			{
				width = PushpinImageSizePx * ActualImageScale;
			}
			double middle = (PushpinImageSizePx * ActualImageScale);			

			// update clip
			if (ActualHeight > 0 && ActualWidth > 0)
			{
				PathGeometry pathGeometry = new PathGeometry();
				PathFigure figure = new PathFigure();
				figure.StartPoint = new Point(0, middle);
				figure.IsClosed = true;
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(((ActualWidth / 2) - (width / 2)), middle)
				});
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(((ActualWidth / 2) - (width / 2)), -(width - middle))
				});
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(((ActualWidth / 2) + (width / 2)), -(width - middle))
				});
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(((ActualWidth / 2) + (width / 2)), middle)
				});
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(ActualWidth, middle)
				});
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(ActualWidth, ActualHeight)
				});
				figure.Segments.Add(new LineSegment()
				{
					Point = new Point(0, ActualHeight)
				});

				pathGeometry.Figures.Add(figure);
				this.Clip = pathGeometry;
			}
		}
		#endregion


		#region Mouse events
		/// <summary>
		/// Handles the mouse enter on the pushpin.
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">The event args.</param>
		private void OnMouseEnter(object sender, MouseEventArgs e)
		{
			mouseEntered = true;
			mouseEnterScaleAnimationX.To = ActualImageScale + 0.5;
			mouseEnterScaleAnimationY.To = ActualImageScale + 0.5;
			// The clip is widened straight away, so the growing image is not cut off during the
			// animation.
			storyBoardImageMouseEnter.Begin();
			UpdateClip();
		}

		/// <summary>
		/// Handles the mouse leave on the pushpin.
		/// </summary>
		/// <param name="sender">The sender of this event.</param>
		/// <param name="e">The event args.</param>
		private void OnMouseLeave(object sender, MouseEventArgs e)
		{
			mouseEntered = false;
			mouseLeaveScaleAnimationX.To = ActualImageScale;
			mouseLeaveScaleAnimationY.To = ActualImageScale;
			// The clip is not narrowed here. Doing so now would cut the image while it is still
			// shrinking, so the completed handler narrows it.
			storyBoardImageMouseLeave.Begin();
		}

		private void storyBoardImageMouseLeave_Completed(object sender, EventArgs e)
		{
			UpdateClip();
			// Re-lays out once the image is back at its resting size.
			this.UpdateLayout();
		}
		#endregion
		#region Image size 
		#region ImageSizeChanged
		private void ImageSizeChanged()
		{
			pushpinImageContent.Width = PushpinImageSizePx;
			pushpinImageContent.Height = PushpinImageSizePx;
			// Integer division: an odd size such as 15 gives a centre of 7, not 7.5.
			imageScaleTransformation.CenterX = (PushpinImageSizePx / 2);
			imageScaleTransformation.CenterY = (PushpinImageSizePx / 2);
			rotateImageTransform.CenterX = (PushpinImageSizePx / 2);
			rotateImageTransform.CenterY = (PushpinImageSizePx / 2);

			// Without a map, the range 1..21 at zoom 1 is used, which gives factor 1.
			ApplyScaling(map != null ? map.Mode.ZoomRange : new Range<double>(1, 21), map != null ? map.ZoomLevel : 1);

			UpdateClip();
		}
		#endregion
		#endregion




		#endregion

		#region MapDevicePushpin Constructor / Destructor

		/// <summary>
		/// the MapDevicePushpin constructor
		/// </summary>
		public MapDevicePushpin()
		{
			// Named elements must exist before PushpinImageSizePx is set, because its setter
			// reaches them through ImageSizeChanged.
			InitializeComponent();

			// set the property init values
			this.PushpinImageSizePx = 16;
			// Resets the factor to 1 after ImageSizeChanged has run. With no map, ApplyScaling
			// already gives 1 there.
			this.ActualImageScale = 1;			
		}

		/// <summary>
		/// the MapDevicePushpin constructor
		/// </summary>
		/// <param name="extUIName">the ui name</param>
		/// <param name="extImage">the device image</param>
		/// <param name="extImageSizePx">the image size in px</param>
		/// <param name="extVisualIdForeground">the visual Id foreground</param>
		/// <param name="extVisualIdBackground">the visual Id background</param>
		/// <param name="extVisualId">the visual Id</param>
		/// <param name="extDirection">the direction of device</param>
		/// <param name="extStateImageSources">the state image sources</param>
		/// <param name="extMap">the ext map</param>
		public MapDevicePushpin(string extUIName,
							Image extImage,
							int extImageSizePx,
							Brush extVisualIdForeground,
							Brush extVisualIdBackground,
							string extVisualId,
							double extDirection,
							ImageSource[] extStateImageSources,
							OpenStreetMap extMap)
			: this()
		{
			if (extUIName == null) { throw new ArgumentNullException("extUIName"); }
			if (extImage == null) { throw new ArgumentNullException("extImage"); }
			if (extVisualIdForeground == null) { throw new ArgumentNullException("extVisualIdForeground"); }
			if (extVisualIdBackground == null) { throw new ArgumentNullException("extVisualIdBackground"); }
			if (extVisualId == null) { throw new ArgumentNullException("extVisualId"); }
			if (extMap == null) { throw new ArgumentNullException("extMap"); }

			// image size
			this.PushpinImageSizePx = extImageSizePx;
			// update sizes
			ImageSizeChanged();

			// set the ui name
			this.Name = extUIName;

			// set the device image
			this.PushpinImage = extImage;

			// set the visual id foreground
			this.VisualIdForeground = extVisualIdForeground;

			// set the visual id background
			this.VisualIdBackground = extVisualIdBackground;

			// set the visual id
			this.VisualId = extVisualId;

			// set the direction
			this.Direction = extDirection;

			// set the state image sources
			this.StateImageSources = extStateImageSources;



			// save the map reference
			this.map = extMap;

			// Attach event handlers.
			this.MouseEnter += new MouseEventHandler(OnMouseEnter);
			this.MouseLeave += new MouseEventHandler(OnMouseLeave);
						
			// Attach the event handler.
			this.mapViewChangeOnFrameReference = new EventHandler<MapEventArgs>(MapViewChangeOnFrame);
			// The map holds only the weak wrapper, so its event subscription alone does not keep
			// the pushpin alive.
			this.mapViewChangeOnFrameWeakEventHandler = new WeakReferenceEventHandler<MapEventArgs>(mapViewChangeOnFrameReference);

			// Subscribes only after map is set, because MapViewChangeOnFrame reads map.
			this.map.ViewChangeOnFrame += mapViewChangeOnFrameWeakEventHandler.EventHandler;
			
			// Applies the current zoom at once instead of waiting for the next view change.
			ApplyScaling(map.Mode.ZoomRange, map.ZoomLevel);
		}

		/// <summary>
		/// the MapDevicePushpin destructor
		/// </summary>
		~MapDevicePushpin()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}
		#endregion

		#region Static Constructor
		/// <summary>
		/// the constructor
		/// </summary>
		static MapDevicePushpin()
		{			
			// Registered once per type. The change callbacks push each value into the named XAML
			// elements.
			AnimatePositionProperty = DependencyProperty.Register("AnimatePosition",
																	typeof(Point),
																	typeof(MapDevicePushpin),
																	new PropertyMetadata(default(Point), new PropertyChangedCallback(OnAnimatePosition_ChangedCallback)));

			PushpinImageProperty = DependencyProperty.Register("PushpinImage",
																	typeof(Image),
																	typeof(MapDevicePushpin),
																	new PropertyMetadata(null, new PropertyChangedCallback(OnPushpinImage_ChangedCallback)));

			VisualIdForegroundProperty = DependencyProperty.Register("VisualIdForeground",
																	typeof(Brush),
																	typeof(MapDevicePushpin),
																	new PropertyMetadata(null, new PropertyChangedCallback(OnVisualIdForeground_ChangedCallback)));

			VisualIdBackgroundProperty = DependencyProperty.Register("VisualIdBackground",
																	typeof(Brush),
																	typeof(MapDevicePushpin),
																	new PropertyMetadata(null, new PropertyChangedCallback(OnVisualIdBackground_ChangedCallback)));

			VisualIdProperty = DependencyProperty.Register("VisualId",
																	typeof(string),
																	typeof(MapDevicePushpin),
																	new PropertyMetadata(null, new PropertyChangedCallback(OnVisualId_ChangedCallback)));

			StateImageSourcesProperty = DependencyProperty.Register("StateImageSources",
																typeof(ImageSource[]),
																typeof(MapDevicePushpin),
																new PropertyMetadata(null, new PropertyChangedCallback(OnStateImageSources_ChangedCallback)));
						
			
		}
		#endregion


		#region IDisposable
		/// <summary>
		/// true, if the pushpin has already been disposed, false otherwise.
		/// </summary>
		private bool alreadyDisposed = false;
		

		/// <summary>
		/// This method executes in two distinct scenarios: <br/>
		/// 1, If disposing equals true, this method is being called by user code. In this case,
		/// both managed and unmanaged resources are released. <br/>
		/// 2, If disposing equals false, this method is being called via the finalizer. In this case,
		/// only unmanaged resources are released. <br/>
		/// </summary>
		/// <param name="extDisposing">
		/// specifies if the method is executed by the user code (true) or the finalizer (false).
		/// </param>
		private void Dispose(bool extDisposing)
		{			
			// The finalizer runs off the UI thread, but the work below touches UI elements and the
			// map. So it is re-queued on the dispatcher and this call returns.
			if (!Deployment.Current.Dispatcher.CheckAccess())
			{
				this.Dispatcher.BeginInvoke(new Action<bool>(Dispose), extDisposing);
				return;
			}

			if (!alreadyDisposed)
			{
				// Set before cleanup, so a repeated or re-queued call does nothing.
				alreadyDisposed = true;
				if (extDisposing)
				{
					// free managed resources
					try
					{
						pushpinImageContent.Content = null;
					}
					catch
					{
					}
				}

				// always free unmanaged resources
				try
				{
					// Runs on both paths. The catch also covers map being null when the
					// parameterless constructor was used.
					map.ViewChangeOnFrame -= mapViewChangeOnFrameWeakEventHandler.EventHandler;
				}
				catch
				{
				}
			}
		}


		/// <summary>
		/// Releases the resources of the pushpin and detaches it from the map.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// The finalizer is not needed once the map subscription has been removed here.
			GC.SuppressFinalize(this);
		}
		#endregion

		
	
		
	}
}
