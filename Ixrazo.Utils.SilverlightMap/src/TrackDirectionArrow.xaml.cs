/*
 * Animates an arrow image across a map. Each added location appends position and rotation
 * keyframes spaced a fixed interval apart, then the storyboard restarts. Points hold longitude as
 * X and latitude as Y, and a change to the AnimatePosition point moves the control to that map
 * location while it is visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Maps.MapControl;
using System;

namespace Ixrazo.Utils.SilverlightMap
{
    public partial class TrackDirectionArrow : UserControl
    {
        /// <summary>
        /// Time between consecutive keyframes, so a path of n points spans (n-1) times this value.
        /// </summary>
        public const int TIME_FOR_1_SEGMENT_ANIMATION_MS = 500;


        private static DependencyProperty AnimatePositionProperty;


        static TrackDirectionArrow()
        {
            PropertyMetadata metadata = new PropertyMetadata(new Point(), new PropertyChangedCallback(TrackDirectionArrow.OnAnimatePosition_ChangedCallback));
            // Registers a Point-valued dependency property whose changes reach
            // OnAnimatePosition_ChangedCallback.
            AnimatePositionProperty = DependencyProperty.Register("AnimatePosition", typeof(Point), typeof(TrackDirectionArrow), metadata);
        }



        public TrackDirectionArrow(Image extImage)
        {
            InitializeComponent();

            // Gives each instance a distinct Name.
            this.Name = Guid.NewGuid().ToString();
            this.LayoutRoot.Children.Add(extImage);
        }

        public void AddLocation(Location extLocation, double extRotationAngle)
        {
            // Stops playback before keyframes change; the storyboard restarts once the new frames
            // are in place.
            storyBoardChangeMapPosition.Stop();

            // The first location sits at time zero, so the arrow begins there.
            if (this.positionAnimation.KeyFrames.Count == 0)
            {
                this.positionAnimation.KeyFrames.Add(new LinearPointKeyFrame()
                {
                    Value = new Point(extLocation.Longitude, extLocation.Latitude),
                    KeyTime = new TimeSpan(0, 0, 0)
                });

                this.rotateAnimation.KeyFrames.Add(new DiscreteDoubleKeyFrame()
                {
                    Value = extRotationAngle,
                    KeyTime = new TimeSpan(0, 0, 0)
                });
            }
            else
            {
                // The existing frame count sets the new frame's time: with two frames present, the
                // third lands at 2 × 500 = 1000 ms.
                int nUsedAnimationTime = positionAnimation.KeyFrames.Count;

                this.positionAnimation.KeyFrames.Add(new LinearPointKeyFrame()
                {
                    Value = new Point(extLocation.Longitude, extLocation.Latitude),
                    KeyTime = TimeSpan.FromMilliseconds(nUsedAnimationTime * TIME_FOR_1_SEGMENT_ANIMATION_MS)
                });

                this.rotateAnimation.KeyFrames.Add(new DiscreteDoubleKeyFrame()
                {
                    Value = extRotationAngle,
                    KeyTime = TimeSpan.FromMilliseconds(nUsedAnimationTime * TIME_FOR_1_SEGMENT_ANIMATION_MS)
                });
            }




            storyBoardChangeMapPosition.Begin();
        }


        public void StopAnimation()
        {
            storyBoardChangeMapPosition.Stop();
        }

        private static void OnAnimatePosition_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
            Point pntNewPosition = (Point)e.NewValue;

            TrackDirectionArrow currentObject = (TrackDirectionArrow)extDependencyObject;

            if (currentObject.Visibility == Visibility.Visible)
            {
                // The Point is turned back into a Location by swapping the coordinates, so
                // latitude comes from Y.
                MapLayer.SetPosition(extDependencyObject, new Location(pntNewPosition.Y, pntNewPosition.X));
            }
        }
    }
}
