/*
 * Mirrors an observable collection of MapGeneralPolygon objects onto a map layer, keeping one
 * MapPolygon shape per item. GeneralPolygonsPropertyChanged attaches a collection: it clears the
 * existing shapes, moves the CollectionChanged subscription from the old collection to the new
 * one, and builds a MapOnePolygonData wrapper for each current item. Later collection events add,
 * remove or clear wrappers through AddPolygon, RemovePolygon and ClearPolygons, which all share
 * the polygonsInMap list. Each wrapper draws its own shape on the shared layer and hides it while
 * the map view is changing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SysSIL.Portable;
using Microsoft.Maps.MapControl;

namespace Ixrazo.Utils.SilverlightMap
{
    internal class MapGeneralPolygonsData
    {
        /// <summary>
        /// Layer shared by every wrapper; each MapOnePolygonData adds its MapPolygon to this
        /// layer's Children.
        /// </summary>
        private readonly MapLayer polygonsLayer;
        private readonly OpenStreetMap map;
        /// <summary>
        /// Holds one wrapper per polygon added, in order of addition; nothing checks for
        /// duplicates, so the same MapGeneralPolygon added twice gets two wrappers.
        /// </summary>
        private readonly List<MapOnePolygonData> polygonsInMap;

        /// <summary>
        /// Pairs a source point with the Location built from it; Dispose only records that it ran,
        /// after switching to the UI dispatcher.
        /// </summary>
        internal class PolygonPointInformationContainer : IDisposable
        {
            public PolygonPointInformationContainer(GeneralPolygonPoint extPolygonPoint, Location extMapLocation, OpenStreetMap extMap)
            {
                polygonPoint = extPolygonPoint;
                mapLocation = extMapLocation;
                map = extMap;
            }

            private OpenStreetMap map;

            private GeneralPolygonPoint polygonPoint;
            public GeneralPolygonPoint PolygonPoint
            {
                get { return polygonPoint; }
                private set { polygonPoint = value; }
            }

            private Location mapLocation;
            public Location MapLocation
            {
                get { return mapLocation; }
                private set { mapLocation = value; }
            }

            private bool alreadyDisposed;
            protected virtual void Dispose(bool extDisposing)
            {
                // Dispose may be called from any thread, including the finalizer thread. Off the
                // UI thread the call is queued on the dispatcher and this invocation returns, so
                // the flag is set later on the UI thread.
                if (!Deployment.Current.Dispatcher.CheckAccess())
                {
                    Deployment.Current.Dispatcher.BeginInvoke(new Action<bool>(Dispose), extDisposing);
                    return;
                }
                if (!alreadyDisposed)
                {
                    alreadyDisposed = true;
                }
            }

            ~PolygonPointInformationContainer()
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

        /// <summary>
        /// Owns the MapPolygon drawn for one MapGeneralPolygon and its subscriptions to the map's
        /// view-change events; RemoveFromMap and Dispose undo these separately.
        /// </summary>
        private class MapOnePolygonData : IDisposable
        {
            private readonly MapLayer polygonsLayer;
            private readonly MapPolygon polygonInMap;

            private readonly OpenStreetMap map;

            /// <summary>
            /// Runs parallel to polygonInMap.Locations: entry n holds the source point whose
            /// Location sits at index n, because only AddPolygonPoint appends to either, and it
            /// appends to both.
            /// </summary>
            private readonly List<PolygonPointInformationContainer> polygonPointsInformation;

            /// <summary>
            /// Each delegate is kept in a field alongside the wrapper built from it. The map
            /// subscribes to the wrapper's EventHandler rather than to this method directly, and
            /// Dispose unsubscribes that same wrapper handler.
            /// </summary>
            private readonly EventHandler<MapEventArgs> mapViewChangeStartReference;
            private readonly WeakReferenceEventHandler<MapEventArgs> mapViewChangeStartWeakEventHandler;

            private readonly EventHandler<MapEventArgs> mapViewChangeEndReference;
            private readonly WeakReferenceEventHandler<MapEventArgs> mapViewChangeEndWeakEventHandler;

            /// <summary>
            /// Builds a Location from the point's converted latitude and longitude and its height,
            /// and records the point and Location together. It then appends the Location to the
            /// shape and puts the shape back on the layer if it is missing.
            /// </summary>
            private void AddPolygonPoint(GeneralPolygonPoint extPolygonPoint)
            {
                Location lLocation = new Location(Conversion.MsToStDecimal(extPolygonPoint.LatitudeMS), Conversion.MsToStDecimal(extPolygonPoint.LongitudeMS), extPolygonPoint.HeightM);
                PolygonPointInformationContainer container = new 
                    PolygonPointInformationContainer(extPolygonPoint, lLocation, map);
                polygonPointsInformation.Add(container);
                polygonInMap.Locations.Add(lLocation);
                if (!polygonsLayer.Children.Contains(polygonInMap))
                {
                    polygonsLayer.Children.Add(polygonInMap);
                }
            }

            private MapGeneralPolygon _polygonData;
            public MapGeneralPolygon PolygonData
            {
                get { return _polygonData; }
                private set { _polygonData = value; }
            }

            private void OnPolygonPropertyChanged(object sender, PropertyChangedEventArgs e)
            {

            }

            private void OnPolygonPointPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
            }

            /// <summary>
            /// Collapsing the shape while the view moves, and restoring it in MapViewChangeEnd,
            /// means it is drawn only once the view has settled.
            /// </summary>
            private void MapViewChangeStart(object sender, MapEventArgs e)
            {
                polygonInMap.Visibility = Visibility.Collapsed;
            }

            private void MapViewChangeEnd(object sender, MapEventArgs e)
            {
                polygonInMap.Visibility = Visibility.Visible;
            }

            public MapOnePolygonData(OpenStreetMap extMap, MapLayer extPolygonsLayer, MapGeneralPolygon extPolygon)
            {
                polygonPointsInformation = new List<PolygonPointInformationContainer>();

                map = extMap;
                mapViewChangeStartReference = MapViewChangeStart;
                mapViewChangeStartWeakEventHandler = new WeakReferenceEventHandler<MapEventArgs>(mapViewChangeStartReference);
                mapViewChangeEndReference = MapViewChangeEnd;
                mapViewChangeEndWeakEventHandler = new WeakReferenceEventHandler<MapEventArgs>(mapViewChangeEndReference);
                map.ViewChangeEnd += mapViewChangeEndWeakEventHandler.EventHandler; 
                map.ViewChangeStart += mapViewChangeStartWeakEventHandler.EventHandler; 
                
                polygonsLayer = extPolygonsLayer;
                PolygonData = extPolygon;
                PolygonData.PropertyChanged += OnPolygonPropertyChanged;

                // Fixed styling: blue fill and a red 2-pixel outline with round caps and joins, at
                // 30% opacity.
                polygonInMap = new MapPolygon();
                polygonInMap.Fill = new SolidColorBrush(Colors.Blue);
                polygonInMap.FillRule = FillRule.Nonzero;
                polygonInMap.Stroke = new SolidColorBrush(Colors.Red);
                polygonInMap.StrokeEndLineCap = PenLineCap.Round;
                polygonInMap.StrokeStartLineCap = PenLineCap.Round;
                polygonInMap.StrokeLineJoin = PenLineJoin.Round;
                polygonInMap.StrokeThickness = 2;
                polygonInMap.Opacity = 0.3;
                polygonInMap.Locations = new LocationCollection();
                // The shape goes on the layer before any point is added, so the Contains check in
                // AddPolygonPoint finds it.
                polygonsLayer.Children.Add(polygonInMap);

                // The condition skips the final point. With five PolygonPoints, indices 0 to 3
                // become locations; with a single point, none are added.
                for (int i = 0; i < PolygonData.PolygonPoints.Length; i++)
                {
                    if (i < PolygonData.PolygonPoints.Length - 1)
                    {
                        AddPolygonPoint(PolygonData.PolygonPoints[i]);
                    }
                }
            }

            /// <summary>
            /// Detaches the property-change handlers and takes the shape off the layer; the map
            /// view-change subscriptions remain until Dispose.
            /// </summary>
            public void RemoveFromMap()
            {
                foreach (var lItem in PolygonData.PolygonPoints)
                {
                    lItem.PropertyChanged -= OnPolygonPointPropertyChanged;
                }
                PolygonData.PropertyChanged -= OnPolygonPropertyChanged;
                polygonsLayer.Children.Remove(polygonInMap);
            }

            private bool alreadyDisposed;
            protected virtual void Dispose(bool extDisposing)
            {
                // Uses the same dispatcher marshalling as the point container, so the unsubscribes
                // below run on the UI thread.
                if (!Deployment.Current.Dispatcher.CheckAccess())
                {
                    Deployment.Current.Dispatcher.BeginInvoke(new Action<bool>(Dispose), extDisposing);
                    return;
                }
                if (!alreadyDisposed)
                {
                    alreadyDisposed = true;
                    // Each unsubscribe has its own try block, so a failure in the first still lets
                    // the second run; exceptions are discarded.
                    try
                    {
                        map.ViewChangeEnd -= mapViewChangeEndWeakEventHandler.EventHandler;
                    }
                    catch { }
                    try
                    {
                        map.ViewChangeStart -= mapViewChangeStartWeakEventHandler.EventHandler;
                    }
                    catch { }
                }
            }

            #region IDisposable Members

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        /// <summary>
        /// Removes index 0 until the list is empty, taking each shape off the layer before dropping
        /// its wrapper.
        /// </summary>
        private void ClearPolygons()
        {
            while (polygonsInMap.Count > 0)
            {
                var lCurrent = polygonsInMap[0];
                lCurrent.RemoveFromMap();
                polygonsInMap.Remove(lCurrent);
            }
        }

        private void AddPolygon(MapGeneralPolygon extPolygon)
        {
            MapOnePolygonData lCurrent = new MapOnePolygonData(map, polygonsLayer, extPolygon);
            polygonsInMap.Add(lCurrent);
        }

        /// <summary>
        /// Finds wrappers whose PolygonData == extPolygon. ToArray snapshots the matches so the
        /// list can be changed inside the loop without breaking the Where enumerator. Duplicates
        /// are all removed, and no match does nothing.
        /// </summary>
        private void RemovePolygon(MapGeneralPolygon extPolygon)
        {
            var lRemove = polygonsInMap.Where(p => p.PolygonData == extPolygon).ToArray();
            foreach (var lItem in lRemove)
            {
                lItem.RemoveFromMap();
                polygonsInMap.Remove(lItem);
            }
        }

        /// <summary>
        /// Maps each collection action onto AddPolygon, RemovePolygon or ClearPolygons. Items are
        /// cast to MapGeneralPolygon, so any other item type throws InvalidCastException; null item
        /// lists are skipped.
        /// </summary>
        private void OnGeneralPolygons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            AddPolygon((MapGeneralPolygon)e.NewItems[i]);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            RemovePolygon((MapGeneralPolygon)e.OldItems[i]);
                        }
                    }
                    break;
                // A replace removes the old polygons before adding the new ones; replacing A with
                // B leaves one wrapper, for B.
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            RemovePolygon((MapGeneralPolygon)e.OldItems[i]);
                        }
                    }
                    if (e.NewItems != null)
                    {
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            AddPolygon((MapGeneralPolygon)e.NewItems[i]);
                        }
                    }
                    break;
                // Reset carries no old items, so every wrapper is dropped.
                case NotifyCollectionChangedAction.Reset:
                    ClearPolygons();
                    break;
                // A move changes no polygon, so the map is left as it is.
                case NotifyCollectionChangedAction.Move:
                    break;
                // Any other action throws.
                default:
                    throw new ArgumentOutOfRangeException("Unsupported collection operation");
            }
        }


        public MapGeneralPolygonsData(OpenStreetMap extMap, MapLayer extPolygonsLayer)
        {
            map = extMap;
            polygonsLayer = extPolygonsLayer;
            polygonsInMap = new List<MapOnePolygonData>();
        }

        /// <summary>
        /// Call this with the previous and new collections whenever the polygon source changes;
        /// either may be null. Existing shapes are cleared first, so the items of the old
        /// collection leave the layer.
        /// </summary>
        public void GeneralPolygonsPropertyChanged(ObservableCollection<MapGeneralPolygon> extOldPolygons,
            ObservableCollection<MapGeneralPolygon> extNewPolygons)
        {
            ClearPolygons();
            if (extOldPolygons != null)
            {
                extOldPolygons.CollectionChanged -= OnGeneralPolygons_CollectionChanged;
            }
            if (extNewPolygons != null)
            {
                // Subscribing before copying the current items means later changes arrive as
                // events; the loop then adds one wrapper per existing item.
                extNewPolygons.CollectionChanged += OnGeneralPolygons_CollectionChanged;
                foreach (var lCurrent in extNewPolygons)
                {
                    AddPolygon(lCurrent);
                }
            }
        }

    }
}
