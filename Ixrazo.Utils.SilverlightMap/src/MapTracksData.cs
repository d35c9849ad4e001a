/*
 * Draws a set of device tracks on three shared map layers and keeps that drawing in step with
 * observable collections of tracks and of track items. MapTracksData watches the track collection
 * and builds one MapOneTrackData per track. Each MapOneTrackData draws a blue polyline, one
 * pushpin container per track item and up to 50 direction arrows. Each
 * TrackItem_Location_Pushpin_Container joins an item to its Location and optional pushpin,
 * forwards pushpin mouse events to callbacks passed down from MapTracksData, and shows or hides
 * its pushpin as the map view changes. The polyline's Locations and the container list stay index
 * for index, and every add, remove or replace edits both at the same position.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Threading;
using Microsoft.Maps.MapControl;
using System.Windows;
using Ixrazo.Utils.Silverlight;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Ixrazo.Utils.SysSIL.Portable;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;

namespace Ixrazo.Utils.SilverlightMap {
  /// class MapTracksData ////////////////////////////////////////////////////////////////////////
  internal class MapTracksData {
    /// class MapOneTrackData ////////////////////////////////////////////////////////////////////
    private class MapOneTrackData {
      /// variables /////////////////////////////////////////////////////////////////////////////
      //
      public const int TRACK_ITEMS_DISPLAY_LIMIT = 200;
      /// <summary>
      /// Caps the number of direction arrows per track. TRACK_ITEMS_DISPLAY_LIMIT above sets the
      /// sampling step as item count divided by 200, so the step is 0 and every point shows while a
      /// track has fewer than 200 items.
      /// </summary>
      public const int TRACK_DIRECTION_ARROWS_COUNT = 50;
      //
      private static BitmapImage trackDirectionArrowBitmap;
      //
      private List<TrackItem_Location_Pushpin_Container> mapDataPairs;
      /// <summary>
      /// Arrows currently on tracksDirectionArrowsLayer; UpdateTrackDirectionArrows discards and
      /// rebuilds the whole list each time.
      /// </summary>
      private List<TrackDirectionArrow> tracksDirectionArrows;
      /// <summary>
      /// The three layers are shared with every other track, so this class only adds and removes
      /// its own elements and never clears a layer.
      /// </summary>
      private MapLayer tracksLayer;
      private MapLayer trackPointsLayer;
      private MapLayer tracksDirectionArrowsLayer;
      private MapPolyline trackInMap;
      /// <summary>
      /// Used to turn locations into viewport points for arrow angles, and handed to each container
      /// for its view-change handling.
      /// </summary>
      private OpenStreetMap map;

      //
      private Action<TrackItem_Location_Pushpin_Container> trackPointMouseEnter;
      private Action trackPointMouseLeave;
      private Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> trackpointMouseRightButtonDown;
      private Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> trackpointMouseRightButtonUp;
      // highlight circle
      private HighlightDeviceCircle highlightCircle;
      /// static constructor ///////////////////////////////////////////////////////////////////
      static MapOneTrackData() {
        // The arrow bitmap is loaded once from the assembly resource and shared by every arrow of
        // every track. Each arrow still gets its own Image element, because an element can have
        // only one parent.
        trackDirectionArrowBitmap = new BitmapImage();
        trackDirectionArrowBitmap.SetSource(Application.GetResourceStream(new Uri(@"Ixrazo.Utils.SilverlightMap;Component/Images/TrackArrow.png", UriKind.Relative)).Stream);
      }
      /// object part //////////////////////////////////////////////////////////////////////////
      //
      public MapOneTrackData(OpenStreetMap extMap, MapLayer extTracksLayer, MapLayer extTrackPoinsLayer, MapLayer extTracksDirectionArrowsLayer,
                             MapDeviceTrack extTrack, Action<TrackItem_Location_Pushpin_Container> extTrackPointMouseEnter,
                             Action extTrackPointMouseLeave,
                             Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> extTrackpointMouseRightButtonDown,
                             Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> extTrackpointMouseRightButtonUp,
                             HighlightDeviceCircle extHighlightCircle) {
        // Layers and callbacks are stored before any item is built, because AddTrackItem hands
        // them to every container it creates.
        this.map = extMap;
        this.tracksLayer = extTracksLayer;
        this.trackPointsLayer = extTrackPoinsLayer;
        this.tracksDirectionArrowsLayer = extTracksDirectionArrowsLayer;
        //
        this.trackPointMouseEnter = extTrackPointMouseEnter;
        this.trackPointMouseLeave = extTrackPointMouseLeave;
        this.trackpointMouseRightButtonDown = extTrackpointMouseRightButtonDown;
        this.trackpointMouseRightButtonUp = extTrackpointMouseRightButtonUp;
        //
        this.highlightCircle = extHighlightCircle;
        //
        this.TrackData = extTrack;
        // The track-level handler does nothing, but RemoveFromMap detaches it again.
        this.TrackData.PropertyChanged += new PropertyChangedEventHandler(OnTrackPropertyChanged);
        // Items added to the track after construction arrive through this handler. RemoveFromMap
        // detaches it, while ClearTrackItems leaves it attached.
        this.TrackData.DeviceTrackItems.CollectionChanged += new NotifyCollectionChangedEventHandler(OnTrackItems_CollectionChanged);
        //
        this.mapDataPairs = new List<TrackItem_Location_Pushpin_Container>();
        this.tracksDirectionArrows = new List<TrackDirectionArrow>();
        //
        trackInMap = new MapPolyline();
        // One polyline per track, holding one Location per container in mapDataPairs, in the same
        // order.
        trackInMap.Stroke = new SolidColorBrush(Colors.Blue);
        trackInMap.StrokeEndLineCap = PenLineCap.Round;
        trackInMap.StrokeStartLineCap = PenLineCap.Round;
        trackInMap.StrokeLineJoin = PenLineJoin.Round;
        trackInMap.StrokeThickness = 4.0;
        trackInMap.Locations = new LocationCollection();
        tracksLayer.Children.Add(trackInMap);

        int trackItemsCount = extTrack.DeviceTrackItems.Count; // Учитывая, что количество элементов кадого трека в среднем 10-ки и 100-ни тысяч,
                                                               // видимыми изначально делаются только равномерно выбранные точки трека и последняя точка,
                                                               // чтобы прорисовка и работа трека были быстрыми
        int step = trackItemsCount / TRACK_ITEMS_DISPLAY_LIMIT; // Шаг для первонально отображаемых точек трека
        // Example: 1000 items give step 5, so items 0, 5, 10 up to 995 start visible and the rest
        // start collapsed; 150 items give step 0, so all start visible. The last item is added
        // visible whatever the step.
        for (int i = 0; i < trackItemsCount; i++) {
          if (i < trackItemsCount - 1) {
            // A step of 0 means fewer than 200 items, where i % step would divide by zero, so
            // every point is shown instead.
            if (step != 0) {
              // Определяем, какая точка останется в начальной выборке
              if (i % step == 0)  AddTrackItem(extTrack.DeviceTrackItems[i], Visibility.Visible);
              else AddTrackItem(extTrack.DeviceTrackItems[i], Visibility.Collapsed);
            } else AddTrackItem(extTrack.DeviceTrackItems[i], Visibility.Visible);
          } else AddTrackItem(extTrack.DeviceTrackItems[i], Visibility.Visible);
        }
        //
        this.UpdateTrackDirectionArrows();
      }
      /// properties ///////////////////////////////////////////////////////////////////////////
      //
      private MapDeviceTrack _trackData;
      public MapDeviceTrack TrackData {
        get { return _trackData; }
        private set { _trackData = value; }
      }
      /// methods //////////////////////////////////////////////////////////////////////////////
      //
      public void RemoveFromMap() {
        //
        foreach (MapDeviceTrackItem item in TrackData.DeviceTrackItems)
          item.PropertyChanged -= new PropertyChangedEventHandler(OnTrackItemPropertyChanged);
        // Takes everything this track drew off the shared layers, after its handlers are detached
        // so later changes to the track or its items no longer reach this object. MapTracksData
        // calls this before dropping the object from its list.
        TrackData.DeviceTrackItems.CollectionChanged -= new NotifyCollectionChangedEventHandler(OnTrackItems_CollectionChanged);
        TrackData.PropertyChanged -= new PropertyChangedEventHandler(OnTrackPropertyChanged);
        //
        tracksLayer.Children.Remove(trackInMap);
        //
        foreach (TrackItem_Location_Pushpin_Container item in mapDataPairs) {
          //
          if (item.Pushpin != null) trackPointsLayer.Children.Remove(item.Pushpin);
          // Disposing the container detaches it from the map's ViewChangeEnd event and disposes
          // its pushpin.
          item.Dispose();
        }
        //
        foreach (TrackDirectionArrow arrow in tracksDirectionArrows) {
          //
          arrow.StopAnimation();
          // Each arrow's animation is stopped before the arrow leaves the layer.
          tracksDirectionArrowsLayer.Children.Remove(arrow);
        }
        tracksDirectionArrows.Clear();
      }
      //
      public bool MoveTrackItemToTopInZAxisAndHighlight(MapDeviceTrackItem extTrackItem) { // Для указанного элемента трека выполняется следующее:
        // Точка трека перемещается в верхний слой
        // Выполняется анимация точки трека
        TrackItem_Location_Pushpin_Container tCont = (from tci in mapDataPairs where tci.TrackItem == extTrackItem select tci).FirstOrDefault();
        // Only the first container for the item is used. True is returned whenever a container
        // exists, even one without a pushpin, and that tells MapTracksData to stop searching the
        // other tracks.
        if (tCont != null) {
          double x, y;
          if (tCont.Pushpin != null) {
            // Removing and then re-adding both elements puts them at the end of the layer's
            // children, which draws them above the other points. The pushpin is added after the
            // circle, so it sits on top of it.
            trackPointsLayer.Children.Remove(tCont.Pushpin);
            // The circle is one instance shared by every track on this layer. Removing it first
            // takes it off the point it marked before and keeps it from being added twice.
            trackPointsLayer.Children.Remove(highlightCircle);
            // An offset of minus half the width and height centres the circle on the location; for
            // a 40 by 40 circle the offset is (-20, -20).
            x = highlightCircle.Width / -2.0;
            y = highlightCircle.Height / -2.0;
            //
            trackPointsLayer.AddChild(highlightCircle, tCont.MapLocation, new Point(x, y));
            highlightCircle.StartHihglightAnimation();
            trackPointsLayer.AddChild(tCont.Pushpin, tCont.Pushpin.MapLocation, PositionOrigin.Center);
          }
          return true;
        }
        return false;
      }
      //
      private void OnTrackPropertyChanged(object sender, PropertyChangedEventArgs e) { }
      //
      private void OnTrackItemPropertyChanged(object sender, PropertyChangedEventArgs e) { }
      //
      private void OnTrackItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
        // Keeps mapDataPairs, the polyline and the arrows in step with the track's item
        // collection. Add and Remove change the affected items and then rerun the sampling over
        // the whole list. Replace handles a single item in place, Move changes nothing, and Reset
        // clears everything.
        switch (e.Action) {
          case NotifyCollectionChangedAction.Add:
            if (e.NewItems != null) {
              //
              int i;
              // New items start visible, and the sampling below may collapse them again.
              // AddTrackItem always appends and ignores e.NewStartingIndex, so the polyline order
              // matches the collection only when items are added at its end.
              for (i = 0; i < e.NewItems.Count; i++)
                AddTrackItem((MapDeviceTrackItem)e.NewItems[i], Visibility.Visible);
              // Обновляем видимость элементов трека ("практически" равномерно, но интересующая точка всегда отображается)
              // выбираем только необходимое количество элементов
              int cycle = 0;
              // Same sampling as in the constructor, redone over every container on each change.
              // With 600 containers the step is 3, so indices 0, 3, 6 and so on turn visible. The
              // others collapse unless their item has MustBeVisible set; those are left as they
              // are, already visible from the container constructor.
              int step = mapDataPairs.Count / TRACK_ITEMS_DISPLAY_LIMIT;
              for (int c2 = 0; c2 < mapDataPairs.Count; c2++) {
                //
                if (step != 0) {
                  if (cycle % step == 0)
                    mapDataPairs[c2].OriginalVisibility = Visibility.Visible;
                  else
                    if (!mapDataPairs[c2].TrackItem.MustBeVisible)
                      mapDataPairs[c2].OriginalVisibility = Visibility.Collapsed;
                    else { }
                } else mapDataPairs[c2].OriginalVisibility = Visibility.Visible;
                // cycle always equals c2; it is just the index used for the modulo.
                cycle++;
              }
              // The last point is forced visible after the loop, so the newest position shows
              // whatever the step.
              if (mapDataPairs.Count > 0)
                mapDataPairs[mapDataPairs.Count - 1].OriginalVisibility = Visibility.Visible;
              //
              UpdateTrackDirectionArrows();
            }
            break;
          case NotifyCollectionChangedAction.Remove:
            if (e.OldItems != null) {
              //
              int i;
              // RemoveTrackItem rebuilds the arrows for each removed item, so this case runs no
              // separate arrow update after the sampling.
              for (i = 0; i < e.OldItems.Count; i++)
                RemoveTrackItem((MapDeviceTrackItem)e.OldItems[i]);
              // Обновляем видимость элементов трека ("практически" равномерно, но интересующая точка всегда отображается)
              // выбираем только необходимое количество элементов
              int cycle = 0;
              // Same sampling as in the Add case, run over the containers that remain.
              int step = mapDataPairs.Count / TRACK_ITEMS_DISPLAY_LIMIT;
              for (int c2 = 0; c2 < mapDataPairs.Count; c2++) {
                //
                if (step != 0) {
                  if (cycle % step == 0)
                    mapDataPairs[c2].OriginalVisibility = Visibility.Visible;
                  else
                    if (!mapDataPairs[c2].TrackItem.MustBeVisible)
                      mapDataPairs[c2].OriginalVisibility = Visibility.Collapsed;
                    else { }
                } else mapDataPairs[c2].OriginalVisibility = Visibility.Visible;
                cycle++;
              }
              if (mapDataPairs.Count > 0)
                mapDataPairs[mapDataPairs.Count - 1].OriginalVisibility = Visibility.Visible;
            }
            break;
          case NotifyCollectionChangedAction.Replace:
            // Only single-item replacements are handled. Batches or unequal counts throw
            // ArgumentOutOfRangeException, and missing lists throw ArgumentNullException.
            // e.NewStartingIndex is used as the container index, so the collection and
            // mapDataPairs must be in the same order.
            if (e.OldItems != null && e.NewItems != null) {
              //
              if ((e.OldItems.Count == e.NewItems.Count) && (e.OldItems.Count <= 1)) {
                for (int c = 0; c < e.OldItems.Count; c++)
                  ReplaceTrackItem(e.NewStartingIndex, (MapDeviceTrackItem)e.OldItems[c], (MapDeviceTrackItem)e.NewItems[c]);
              } else throw new ArgumentOutOfRangeException("Invalid items count for replace in collection");
            } else throw new ArgumentNullException("e.OldItems or e.NewItems is null");

            break;
          // Move needs no handling here; containers and polyline keep their existing order.
          case NotifyCollectionChangedAction.Move: break;
          case NotifyCollectionChangedAction.Reset:
            // Reset takes all points, arrows and the polyline off the map. The next Add puts the
            // polyline back through the check in AddTrackItem.
            ClearTrackItems();
            break;

          default:
            break;
        }
      }
      //
      private double CountTrackArrowDirection(Location extBegin, Location extEnd) {
        // Returns a rotation in degrees, measured in screen pixels at the current map view: 0 when
        // the end point is straight above the start, 90 to the right, 180 below and -90 to the
        // left. Example: begin (0,0) and end (10,0) give slope 0 and Atan 0; X does not decrease,
        // so adding 90 gives 90.
        Point pBegin = map.LocationToViewportPoint(extBegin);
        Point pEnd = map.LocationToViewportPoint(extEnd);
        double direction;
        // Equal points get 0, which also avoids the 0/0 division.
        if (pBegin == pEnd) direction = 0;
        else {
          // With equal X but different Y, the double division gives positive or negative infinity
          // and Atan returns plus or minus 90 degrees. A segment going straight down therefore
          // gives 180, and one going straight up gives 0.
          direction = (pEnd.Y - pBegin.Y) / (pEnd.X - pBegin.X); // Находим tg угла к оси ОХ
          // Atan only covers -90 to 90, so the sign of the X step picks the half. Leftward
          // segments get 90 subtracted: begin (10,0) and end (0,0) give -90.
          if (pBegin.X > pEnd.X) direction = Conversion.RadToDeg(Math.Atan(direction)) - 90;
          else direction = Conversion.RadToDeg(Math.Atan(direction)) + 90;
        }
        return direction;
      }
      //
      private void UpdateTrackDirectionArrows() {
        // Discards every arrow and rebuilds the arrows from mapDataPairs, one per run of points,
        // with at most TRACK_DIRECTION_ARROWS_COUNT of them. Each arrow is placed at the first
        // location of its run and receives each location of the run with the direction of the
        // segment leaving it.
        foreach (TrackDirectionArrow arrow in tracksDirectionArrows)
          tracksDirectionArrowsLayer.Children.Remove(arrow);
        tracksDirectionArrows.Clear();
        //
        double direction = 0;
        // Sets the run length. With 120 containers, times is 3, so the first arrow takes points 0
        // to 3 and the next starts at 3. Below 50 containers, times is 1 and each arrow spans one
        // segment of two points.
        int times = (mapDataPairs.Count / TRACK_DIRECTION_ARROWS_COUNT) + 1;
        // With fewer than two containers the loop never runs and the track has no arrows. i
        // advances inside the body, so each pass starts where the last run ended, and neighbouring
        // runs share that point.
        for (int i = 0; i < mapDataPairs.Count - 1; ) {
          Image RepeatedImage = new Image();
          RepeatedImage.Source = trackDirectionArrowBitmap;
          TrackDirectionArrow arrow = new TrackDirectionArrow(RepeatedImage);
          direction = CountTrackArrowDirection(mapDataPairs[i].MapLocation, mapDataPairs[i + 1].MapLocation);
          Location arrowPosition = mapDataPairs[i].MapLocation;
          arrow.AddLocation(mapDataPairs[i].MapLocation, direction);
          i++;
          // Once 49 arrows exist, this 50th arrow takes every remaining point. With 5000
          // containers, times is 101: the first 49 arrows reach index 4949, and the last runs from
          // 4949 to 4999.
          if (tracksDirectionArrows.Count >= (TRACK_DIRECTION_ARROWS_COUNT - 1)) {
            // Последняя стрелка проходит через все оставшиеся точки трека
            for (; i < mapDataPairs.Count; i++) {
              // The final point has no next point, so it reuses the direction of the segment
              // before it.
              if (i != mapDataPairs.Count - 1)
                direction = CountTrackArrowDirection(mapDataPairs[i].MapLocation, mapDataPairs[i + 1].MapLocation);
              arrow.AddLocation(mapDataPairs[i].MapLocation, direction);
            }
          } else {
            // Adds up to times - 1 more points, stopping before the last container so that i + 1
            // stays in range.
            for (int j = 0; j < times - 1 && i < mapDataPairs.Count - 1; j++, i++) {
              direction = CountTrackArrowDirection(mapDataPairs[i].MapLocation, mapDataPairs[i + 1].MapLocation);
              arrow.AddLocation(mapDataPairs[i].MapLocation, direction);
            }
            // The run's end point is added with the direction of the segment reaching it. i is not
            // advanced, so the next arrow starts at this same point.
            arrow.AddLocation(mapDataPairs[i].MapLocation, direction);
          }
          tracksDirectionArrowsLayer.AddChild(arrow, arrowPosition, PositionOrigin.Center);
          tracksDirectionArrows.Add(arrow);
        }
      }
      //
      private void AddTrackItem(MapDeviceTrackItem extTrackItem, Visibility extVisible) {
        // Builds a container for one item, appends it to mapDataPairs and its Location to the
        // polyline at the same index, and puts its pushpin, if any, on the points layer. The
        // item's PropertyChanged handler attached here is detached wherever the item leaves the
        // map.
        extTrackItem.PropertyChanged += new PropertyChangedEventHandler(OnTrackItemPropertyChanged);
        // Latitude and longitude go through MsToStDecimal; HeightM is passed as the Location's
        // altitude.
        Location mapLocation = new Location(extTrackItem.LatitudeMS.MsToStDecimal(), extTrackItem.LongitudeMS.MsToStDecimal(), extTrackItem.HeightM);
        MapPushpin pp = null;
        if (extTrackItem.PushpinImage != null)
          pp = new MapPushpin(extTrackItem.PushpinImage as Image, mapLocation,
                              extTrackItem.FlagText, extTrackItem.FlagBackground as Brush, extTrackItem.FlagForeground as Brush);
        // The container constructor accepts a null pushpin when PushpinImage is not set.
        TrackItem_Location_Pushpin_Container cont = new TrackItem_Location_Pushpin_Container(extTrackItem, mapLocation, pp,
                                                                                             this.trackPointMouseEnter, this.trackPointMouseLeave, extVisible, this.map,
                                                                                             this.trackpointMouseRightButtonDown, this.trackpointMouseRightButtonUp);
        //
        mapDataPairs.Add(cont);
        trackInMap.Locations.Add(mapLocation);

        // ClearTrackItems takes the polyline off the layer on Reset, so the first item added
        // afterwards puts it back.
        if (!tracksLayer.Children.Contains(trackInMap))
          tracksLayer.Children.Add(trackInMap);
        //
        if (cont.Pushpin != null) {
          // Points not marked MustBeVisible are inserted at index 0, the bottom of the layer's
          // drawing order, so they sit under marked points and points added earlier. Insert takes
          // no position, so position and origin are then set as attached properties.
          if (!cont.TrackItem.MustBeVisible) {
            // An empty layer uses AddChild, which sets position and origin in one call.
            if (trackPointsLayer.Children.Count > 0) {
              trackPointsLayer.Children.Insert(0, cont.Pushpin);
              MapLayer.SetPosition(cont.Pushpin, cont.Pushpin.MapLocation);
              MapLayer.SetPositionOrigin(cont.Pushpin, PositionOrigin.Center);
            } else trackPointsLayer.AddChild(cont.Pushpin, cont.Pushpin.MapLocation, PositionOrigin.Center);
          } else trackPointsLayer.AddChild(cont.Pushpin, cont.Pushpin.MapLocation, PositionOrigin.Center);
        }
      }
      //
      /// <summary>
      /// Items in collection trackInMap.Locations parallel those in collection mapDataPairs, index for index.
      /// Items in trackInMap can be of equals location.
      /// This method remove all items of extTrackItem found in mapDataPairs from trackInMap.Locations and remove from mapDataPairs.
      /// </summary>
      /// <param name="extTrackItem"></param>
      private void RemoveTrackItem(MapDeviceTrackItem extTrackItem) {
        // Every container for this item is removed. Its Location is removed at the container's
        // index, because the polyline parallels mapDataPairs.
        extTrackItem.PropertyChanged -= new PropertyChangedEventHandler(OnTrackItemPropertyChanged);
        // Matches are collected first, so that mapDataPairs is not changed while it is being
        // scanned.
        List<TrackItem_Location_Pushpin_Container> listToRemove = new List<TrackItem_Location_Pushpin_Container>();
        for (int i = 0; i < this.mapDataPairs.Count; i++)
          if (this.mapDataPairs[i].TrackItem == extTrackItem)
            listToRemove.Add(this.mapDataPairs[i]);
        //
        foreach (TrackItem_Location_Pushpin_Container item in listToRemove) { // Remove the Location at the same index in trackInMap
          // IndexOf is looked up again for each container, because every RemoveAt shifts the later
          // indices down.
          int index = mapDataPairs.IndexOf(item);
          trackInMap.Locations.RemoveAt(index);
          mapDataPairs.RemoveAt(index);
          if (item.Pushpin != null) trackPointsLayer.Children.Remove(item.Pushpin);
          item.Dispose();
        }
        // Arrows are rebuilt after each single-item removal.
        this.UpdateTrackDirectionArrows();
      }
      //
      private void ReplaceTrackItem(int extItemIndex, MapDeviceTrackItem extOldTrackItem, MapDeviceTrackItem extNewTrackItem) {
        // Swaps one container in place at extItemIndex, keeping the polyline and mapDataPairs
        // aligned. The new point keeps the old point's sampled visibility unless MustBeVisible
        // forces it visible. The old container is disposed only after the new pushpin is on the
        // layer.
        extOldTrackItem.PropertyChanged -= new PropertyChangedEventHandler(OnTrackItemPropertyChanged);
        // An index at or beyond the polyline's count throws ArgumentOutOfRangeException, after the
        // old item's handler has already been detached above.
        if (extItemIndex < trackInMap.Locations.Count) {
          extNewTrackItem.PropertyChanged += new PropertyChangedEventHandler(OnTrackItemPropertyChanged);
          Location mapLocation = new Location(extNewTrackItem.LatitudeMS.MsToStDecimal(), extNewTrackItem.LongitudeMS.MsToStDecimal(), extNewTrackItem.HeightM);
          MapPushpin pp = null;
          if (extNewTrackItem.PushpinImage != null)
            pp = new MapPushpin(extNewTrackItem.PushpinImage as Image, mapLocation,
                                extNewTrackItem.FlagText, extNewTrackItem.FlagBackground as Brush, extNewTrackItem.FlagForeground as Brush);
          TrackItem_Location_Pushpin_Container cont = new TrackItem_Location_Pushpin_Container(extNewTrackItem, mapLocation, pp,
                                                                                               this.trackPointMouseEnter, this.trackPointMouseLeave,
                                                                                               extNewTrackItem.MustBeVisible ? Visibility.Visible : this.mapDataPairs[extItemIndex].OriginalVisibility,
                                                                                               this.map, this.trackpointMouseRightButtonDown, this.trackpointMouseRightButtonUp);
          //
          trackPointsLayer.Children.Remove(this.mapDataPairs[extItemIndex].Pushpin);
          // The pushpin is placed by the same rule as in AddTrackItem.
          if (cont.Pushpin != null) {
            if (!cont.TrackItem.MustBeVisible) {
              if (trackPointsLayer.Children.Count > 0) {
                trackPointsLayer.Children.Insert(0, cont.Pushpin);
                MapLayer.SetPosition(cont.Pushpin, cont.Pushpin.MapLocation);
                MapLayer.SetPositionOrigin(cont.Pushpin, PositionOrigin.Center);
              } else trackPointsLayer.AddChild(cont.Pushpin, cont.Pushpin.MapLocation, PositionOrigin.Center);
            } else trackPointsLayer.AddChild(cont.Pushpin, cont.Pushpin.MapLocation, PositionOrigin.Center);
          }
          //
          this.mapDataPairs[extItemIndex].Dispose();
          this.mapDataPairs[extItemIndex] = cont;
          // The Location is replaced at the same index as the container, so both lists stay
          // aligned.
          trackInMap.Locations[extItemIndex] = mapLocation;
          //
          UpdateTrackDirectionArrows();
        } else throw new ArgumentOutOfRangeException("ReplaceTrackItem index out of range");
      }
      //
      private void ClearTrackItems() {
        //
        foreach (TrackItem_Location_Pushpin_Container tCont in mapDataPairs) {
          // Unlike RemoveFromMap, this leaves the subscriptions on the track and its collection in
          // place, so items added after a Reset are still drawn.
          tCont.TrackItem.PropertyChanged -= new PropertyChangedEventHandler(OnTrackItemPropertyChanged);
          //
          if (tCont.Pushpin != null) trackPointsLayer.Children.Remove(tCont.Pushpin);
          tCont.Dispose();
        }
        mapDataPairs.Clear();
        //
        foreach (TrackDirectionArrow arrow in tracksDirectionArrows) {
          //
          arrow.StopAnimation();
          tracksDirectionArrowsLayer.Children.Remove(arrow);
        }
        tracksDirectionArrows.Clear();

        trackInMap.Locations.Clear();
        tracksLayer.Children.Remove(trackInMap);
      } // ClearTrackItems
    } //  class MapOneTrackData ////////////////////////////////////////////////////////////////////
    /// class TrackItem_Location_Pushpin_Container ///////////////////////////////////////////////
    internal class TrackItem_Location_Pushpin_Container : IDisposable {
      //
      private Action<TrackItem_Location_Pushpin_Container> trackPointMouseEnter;
      /// <summary>
      /// The container joins one track item with its map Location and optional pushpin. It forwards
      /// the pushpin's mouse events to callbacks shared by all points of all tracks, and decides
      /// the pushpin's visibility from OriginalVisibility and the map view.
      /// </summary>
      private Action trackPointMouseLeave;
      private Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> trackpointMouseRightButtonDown;
      private Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> trackpointMouseRightButtonUp;
      //
      private EventHandler<MouseEventArgs>            mouseEnterReference;
      /// <summary>
      /// Each handler is kept twice: as a plain delegate in a field of this container, and as a
      /// WeakReferenceEventHandler wrapping it, whose EventHandler is what the map and pushpin
      /// subscribe to. The delegate fields keep the wrapped delegates reachable for as long as the
      /// container is.
      /// </summary>
      private WeakReferenceEventHandler<MouseEventArgs>  mouseEnterWeakEventHandler;
      private EventHandler<MouseEventArgs>            mouseLeaveReference;
      private WeakReferenceEventHandler<MouseEventArgs>  mouseLeaveWeakEventHandler;
      private EventHandler<MapEventArgs>              mapViewChangedReference;
      private WeakReferenceEventHandler<MapEventArgs>    mapViewChangedWeakEventHandler;
      private EventHandler<MouseButtonEventArgs>      mouseRightButtonUpReference;
      private WeakReferenceEventHandler<MouseButtonEventArgs> mouseRightButtonUpWeakEventHandler;
      private EventHandler<MouseButtonEventArgs>      mouseRightButtonDownReference;
      private WeakReferenceEventHandler<MouseButtonEventArgs> mouseRightButtonDownWeakEventHandler;
      //
      private OpenStreetMap map;
      //
      private void MouseEnter(object sender, MouseEventArgs e) {
        // The callback receives this container, so it can read TrackItem, MapLocation and Pushpin.
        if (sender != null && trackPointMouseEnter != null)
          trackPointMouseEnter(this);
      }
      private void MouseLeave(object sender, MouseEventArgs e) {
        if (trackPointMouseLeave != null) trackPointMouseLeave();
      }
      private void MouseRightButtonDown(object sender, MouseButtonEventArgs e) {
        // When a callback exists, the event is marked handled so that it stops routing up the
        // visual tree; otherwise Handled is explicitly cleared.
        if (trackpointMouseRightButtonDown != null) {
          trackpointMouseRightButtonDown(this, e);
          e.Handled = true;
        } else e.Handled = false;
      }
      private void MouseRightButtonUp(object sender, MouseButtonEventArgs e) {
        if (trackpointMouseRightButtonUp != null) {
          trackpointMouseRightButtonUp(this, e);
          e.Handled = true;
        } else e.Handled = false;
      }
      //
      private void MapViewChanged(object sender, MapEventArgs e) {
        // Shown points always stay visible. A collapsed point shows only when the target zoom
        // exceeds half of the zoom range's width and the point lies inside the target bounding
        // rectangle. Example: for a range of 1 to 19 the threshold is 9, so a collapsed point
        // inside the view appears above zoom 9. This also runs from the OriginalVisibility setter
        // with null arguments, so it reads neither sender nor e.
        if (this.Pushpin == null) return;
        //
        if (OriginalVisibility == Visibility.Collapsed) {
          // The bounds checks are inclusive, so a point exactly on an edge counts as inside.
          if (map.TargetZoomLevel > (map.Mode.ZoomRange.To - map.Mode.ZoomRange.From) / 2)
            if ((this.MapLocation.Latitude >= map.TargetBoundingRectangle.South) &&
                (this.MapLocation.Latitude <= map.TargetBoundingRectangle.North) &&
                (this.MapLocation.Longitude >= map.TargetBoundingRectangle.West) &&
                (this.MapLocation.Longitude <= map.TargetBoundingRectangle.East)) {
              this.Pushpin.Visibility = System.Windows.Visibility.Visible;
            } else this.Pushpin.Visibility = System.Windows.Visibility.Collapsed;
          else this.Pushpin.Visibility = System.Windows.Visibility.Collapsed;
        } else this.Pushpin.Visibility = System.Windows.Visibility.Visible;
      }
      //
      public TrackItem_Location_Pushpin_Container(MapDeviceTrackItem extTrackItem, Location extMapLocation,
                                                  MapPushpin extPushpin, Action<TrackItem_Location_Pushpin_Container> extTrackPointMouseEnter,
                                                  Action extTrackPointMouseLeave, Visibility extOriginalVisibility,
                                                  OpenStreetMap extMap, Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> extTrackpointMouseRightButtonDown,
                                                  Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> extTrackpointMouseRightButtonUp) {
        // The map and the pushpin are assigned before OriginalVisibility, because its setter calls
        // MapViewChanged, which reads both. Visible is the enum's default value, so only Collapsed
        // triggers that call here.
        this.TrackItem = extTrackItem;
        this.MapLocation = extMapLocation;
        this.Pushpin = extPushpin;
        this.map = extMap;
        // MustBeVisible overrides the requested visibility.
        if (extTrackItem.MustBeVisible) {
          this.OriginalVisibility = Visibility.Visible;
        } else {
          this.OriginalVisibility = extOriginalVisibility;
        }
        // This runs after any MapViewChanged call from the setter, so a new point starts with
        // exactly OriginalVisibility until the next view change.
        if (this.Pushpin != null) this.Pushpin.Visibility = this.OriginalVisibility;
        //
        this.trackPointMouseEnter = extTrackPointMouseEnter;
        this.trackPointMouseLeave = extTrackPointMouseLeave;
        this.trackpointMouseRightButtonDown = extTrackpointMouseRightButtonDown;
        this.trackpointMouseRightButtonUp = extTrackpointMouseRightButtonUp;
        //
        this.mouseEnterReference = new EventHandler<MouseEventArgs>(this.MouseEnter);
        this.mouseEnterWeakEventHandler = new WeakReferenceEventHandler<MouseEventArgs>(this.mouseEnterReference);
        //
        this.mouseLeaveReference = new EventHandler<MouseEventArgs>(this.MouseLeave);
        this.mouseLeaveWeakEventHandler = new WeakReferenceEventHandler<MouseEventArgs>(this.mouseLeaveReference);
        //
        this.mouseRightButtonUpReference = new EventHandler<MouseButtonEventArgs>(this.MouseRightButtonUp);
        this.mouseRightButtonUpWeakEventHandler = new WeakReferenceEventHandler<MouseButtonEventArgs>(this.mouseRightButtonUpReference);
        //
        this.mouseRightButtonDownReference = new EventHandler<MouseButtonEventArgs>(this.MouseRightButtonDown);
        this.mouseRightButtonDownWeakEventHandler = new WeakReferenceEventHandler<MouseButtonEventArgs>(this.mouseRightButtonDownReference);
        //
        this.mapViewChangedReference = new EventHandler<MapEventArgs>(this.MapViewChanged);
        this.mapViewChangedWeakEventHandler = new WeakReferenceEventHandler<MapEventArgs>(this.mapViewChangedReference);
        //
        map.ViewChangeEnd += mapViewChangedWeakEventHandler.EventHandler;
        // Pushpin mouse events are attached only when a pushpin exists. The map event above is
        // attached either way, and Dispose detaches it.
        if (Pushpin != null) {
          Pushpin.MouseEnter += mouseEnterWeakEventHandler.EventHandler;
          Pushpin.MouseLeave += mouseLeaveWeakEventHandler.EventHandler;
          Pushpin.MouseRightButtonUp += mouseRightButtonUpWeakEventHandler.EventHandler;
          Pushpin.MouseRightButtonDown += mouseRightButtonDownWeakEventHandler.EventHandler;
        }
      }
      //
      #region Properties
      public MapDeviceTrackItem TrackItem { get; private set; }
      public Location MapLocation { get; private set; }
      public MapPushpin Pushpin { get; private set; }
      //
      private Visibility _originalVisibility;
      public Visibility OriginalVisibility {
        get { return _originalVisibility; }
        set {
          // Only a real change re-evaluates the pushpin, applying the new value at once instead of
          // at the next ViewChangeEnd. The sampling loops assign this on every container, so
          // unchanged containers cost nothing.
          if (value != _originalVisibility) {
            _originalVisibility = value;
            MapViewChanged(null, null);
          } // if (value != _originalVisibility)
        }
      }
      #endregion
      #region IDisposable Members
      /// <summary>
      /// Guards against running the cleanup twice, for example Dispose followed by a queued
      /// finalizer call, or repeated Dispose calls.
      /// </summary>
      bool alreadyDisposed = false;
      //
      ~TrackItem_Location_Pushpin_Container() {
        Dispose(false);
      }
      //
      private void Dispose(bool extDisposing) {
        // Cleanup touches UI objects, so a call from another thread, such as the finalizer's, is
        // posted to the UI dispatcher and finishes there later.
        if (!Deployment.Current.Dispatcher.CheckAccess()) {
          Deployment.Current.Dispatcher.BeginInvoke(new Action<bool>(Dispose), extDisposing);
        } else {
          //
          if (!alreadyDisposed) {
            //
            alreadyDisposed = true;
            //
            if (extDisposing) {
              // Only an explicit Dispose disposes the pushpin; the finalizer path only detaches
              // the map handler.
              if (Pushpin != null) Pushpin.Dispose();
            }
            try {
              // Any exception raised while detaching from ViewChangeEnd is swallowed, so the
              // cleanup still completes.
              map.ViewChangeEnd -= mapViewChangedWeakEventHandler.EventHandler;
            } catch { }
          } // if (!alreadyDisposed)
        }
      }
      //
      public void Dispose() {
        Dispose(true);
        // SuppressFinalize removes the finalizer's later call once Dispose has run.
        GC.SuppressFinalize(this);
      }
      #endregion
    } // class TrackItem_Location_Pushpin_Container ////////////////////////////////////////////
    /// private variables ////////////////////////////////////////////////////////////////////////
    //
    private OpenStreetMap map;
    //
    private MapLayer tracksLayer;
    /// <summary>
    /// These layers are passed unchanged to every MapOneTrackData, so all tracks draw into the same
    /// three layers.
    /// </summary>
    private MapLayer tracksDirectionArrowsLayer;
    private MapLayer trackPoinsLayer;
    //
    private List<MapOneTrackData> tracksInMap;
    //
    private Action<TrackItem_Location_Pushpin_Container> trackPointMouseEnter;
    private Action trackPointMouseLeave;
    //
    private Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> trackpointMouseRightButtonDown;
    private Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> trackpointMouseRightButtonUp;
    // highlight circle
    private HighlightDeviceCircle highlightCircle;
    /// methods //////////////////////////////////////////////////////////////////////////////
    //
    private void OnDeviceTracks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
      // Mirrors the observed track collection. Each added track gets its own MapOneTrackData, each
      // removed track has its drawing taken off the map, and Replace does both.
      switch (e.Action) {
        case NotifyCollectionChangedAction.Add:
          if (e.NewItems != null) {
            for (int c = 0; c < e.NewItems.Count; c++)
              AddTrack((MapDeviceTrack)e.NewItems[c]);
          }
          break;
        case NotifyCollectionChangedAction.Remove:
          if (e.OldItems != null) {
            for (int c = 0; c < e.OldItems.Count; c++)
              RemoveTrack((MapDeviceTrack)e.OldItems[c]);
          }
          break;
        case NotifyCollectionChangedAction.Replace:
          // Replace removes the old tracks first and then adds the new ones, with no limit on item
          // counts.
          if (e.OldItems != null)
            for (int c = 0; c < e.OldItems.Count; c++)
              RemoveTrack((MapDeviceTrack)e.OldItems[c]);
          //
          if (e.NewItems != null)
            for (int c = 0; c < e.NewItems.Count; c++)
              AddTrack((MapDeviceTrack)e.NewItems[c]);
          break;
        case NotifyCollectionChangedAction.Reset: // Если коллекция сброшена, просто удаляем все точки треков
          CleaTracks();
          break;
        // Track order does not affect drawing, so a move needs no change on the map.
        case NotifyCollectionChangedAction.Move: break;

        default:
          // This default is not reached for any known action.
          throw new ArgumentOutOfRangeException("Unsupported collection operation");
      }
    }
    //
    private void AddTrack(MapDeviceTrack extTrack) {
      // A track added twice gets two independent drawings; RemoveTrack later removes both.
      MapOneTrackData t = new MapOneTrackData(this.map, this.tracksLayer, this.trackPoinsLayer, this.tracksDirectionArrowsLayer, extTrack,
                                              this.trackPointMouseEnter, this.trackPointMouseLeave,
                                              this.trackpointMouseRightButtonDown, this.trackpointMouseRightButtonUp,
                                              this.highlightCircle);
      tracksInMap.Add(t);
    }
    //
    private void RemoveTrack(MapDeviceTrack extTrack) {
      // ToArray captures the matches first, so tracksInMap can be changed inside the loop.
      MapOneTrackData[] listToRemove = (from t in this.tracksInMap where t.TrackData == extTrack select t).ToArray();
      foreach (MapOneTrackData item in listToRemove) {
        item.RemoveFromMap();
        this.tracksInMap.Remove(item);
      }
    }
    //
    private void CleaTracks() {
      // Removes from the front until the list is empty; each entry is detached from its track and
      // layers before it leaves the list.
      while (tracksInMap.Count > 0) {
        MapOneTrackData mot = tracksInMap[0];
        mot.RemoveFromMap();
        this.tracksInMap.Remove(mot);
      }
    }
    /// object part //////////////////////////////////////////////////////////////////////////
    //
    public MapTracksData(OpenStreetMap extMap,
                         MapLayer extTracksLayer, MapLayer extTrackPoinsLayer, MapLayer extTracksDirectionArrowsLayer,
                         Action<TrackItem_Location_Pushpin_Container> extTrackPointMouseEnter,
                         Action extTrackPointMouseLeave,
                         Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> extTrackpointMouseRightButtonDown,
                         Action<TrackItem_Location_Pushpin_Container, MouseButtonEventArgs> extTrackpointMouseRightButtonUp) {
      // The callbacks are passed to every track and from there to every point container.
      this.map = extMap;
      //
      this.tracksLayer = extTracksLayer;
      this.trackPoinsLayer = extTrackPoinsLayer;
      this.tracksDirectionArrowsLayer = extTracksDirectionArrowsLayer;
      //
      this.tracksInMap = new List<MapOneTrackData>();
      //
      this.trackPointMouseEnter = extTrackPointMouseEnter;
      this.trackPointMouseLeave = extTrackPointMouseLeave;
      //
      this.trackpointMouseRightButtonDown = extTrackpointMouseRightButtonDown;
      // The HighlightDeviceCircle created below is the single instance shared by all tracks.
      this.trackpointMouseRightButtonUp = extTrackpointMouseRightButtonUp;
      //
      this.highlightCircle = new HighlightDeviceCircle();
    }
    //
    public void DeviceTracksPropertyChanged(ObservableCollection<MapDeviceTrack> extOldTracks, ObservableCollection<MapDeviceTrack> extNewTracks) {
      // Switches to a new track collection. All current drawings are removed, the old collection
      // is no longer observed, and every track of the new one is drawn and its later changes
      // followed. Either argument may be null, and a null new collection leaves the map empty.
      CleaTracks();
      //
      if (extOldTracks != null) extOldTracks.CollectionChanged -= new NotifyCollectionChangedEventHandler(OnDeviceTracks_CollectionChanged);
      //
      if (extNewTracks != null) {
        extNewTracks.CollectionChanged += new NotifyCollectionChangedEventHandler(OnDeviceTracks_CollectionChanged);
        foreach (MapDeviceTrack item in extNewTracks) {
          AddTrack(item);
        }
      }
    }
    //
    public void MoveTrackItemToTopInZAxisAndHighlight(MapDeviceTrackItem extTrackItem) { // Find this track item on all <trackInMap> and on first found set new ZIndexof
      // Only the first track holding the item is highlighted, because MapOneTrackData returns true
      // as soon as it finds a container for it.
      foreach (MapOneTrackData tMap in tracksInMap) {
        //
        if (tMap.MoveTrackItemToTopInZAxisAndHighlight(extTrackItem)) {
          break;
        }
      } // foreach
    }
    //
  } // class MapTracksData ///////////////////////////////////////////////////////////////////
} // namespace Ixrazo.Utils.SilverlightMap
