/*
 * Keeps a map layer of device markers in step with an observable collection of MapDevice objects.
 * DevicesPropertyChanged swaps the source collection. Collection change events are routed to add,
 * remove, replace and reset handling, and each tracked device's PropertyChanged updates its
 * marker. Every tracked device gets a Device_Location_Pushpin_Container in
 * devicesInMapInformations, pairing it with its map location and a pushpin that exists only when
 * the device has an image. Two callbacks report position and list changes to the owner, and the
 * public query methods read the stored locations to compute a covering region, check visibility,
 * or raise a marker above the others with a highlight circle.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Ixrazo.Utils.Silverlight;
using Microsoft.Maps.MapControl;
using System.Windows.Media.Animation;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Geodesy;

// ReSharper disable once CheckNamespace
namespace Ixrazo.Utils.SilverlightMap
{
    /// <summary>
    /// Owns no devices itself; it only mirrors whatever collection was last passed to
    /// DevicesPropertyChanged.
    /// </summary>
    internal class MapDevicesData
    {
        /// <summary>
        /// Used to project geographic locations to viewport pixels, and handed to every pushpin and
        /// container.
        /// </summary>
        private readonly OpenStreetMap map;
        /// <summary>
        /// Holds every created pushpin plus the shared highlight circle; the order of its Children
        /// decides which element is drawn on top.
        /// </summary>
        private readonly MapLayer devicesLayer;
        /// <summary>
        /// Список объектов с информацией о девайсах которые уже находятся на карте
        /// </summary>
        private readonly List<Device_Location_Pushpin_Container> devicesInMapInformations;
        /// <summary>
        /// Passed unchanged to every container, which calls it with itself and the mouse position
        /// relative to the map.
        /// </summary>
        private readonly Action<Device_Location_Pushpin_Container, Point> deviceMouseEnter;
        private readonly Action deviceMouseLeave;
        /// <summary>
        /// A single circle reused for every highlight: it is removed before being added again, so
        /// at most one device is highlighted at a time.
        /// </summary>
        private readonly HighlightDeviceCircle highlightCircle;
        /// <summary>
        /// Это событие вызывается при изменении позиции устройства (координаты)
        /// </summary>
        private readonly Action<Guid> devicePositionChanged;
        /// <summary>
        /// Это событие вызывается когда изменяется список устройств
        /// </summary>
        private readonly Action devicesListChanged;

        /// <summary>
        /// Вычислить угол направления языка PushPin-а
        /// </summary>
        /// <param name="extDeviceLocation"></param>
        /// <param name="extAzimuth"></param>
        /// <returns></returns>
        private double ComputeDevicePushPinDirection(Location extDeviceLocation, short extAzimuth)
        {
            // доп точка. point per. to azimuth
            var deviceAzimuthPoint =
                GeodeticCalculator.CalculateEndingGlobalCoordinates(Ellipsoid.WGS84,
                    new GlobalCoordinates(extDeviceLocation.Latitude, extDeviceLocation.Longitude),
                    extAzimuth, 1000);

            // The geodetic point 1000 m along the azimuth on WGS84 is turned back into a map
            // location, so the direction can be measured after projection instead of from the raw
            // azimuth.
            var deviceAzimuthLocation =
                new Location(deviceAzimuthPoint.Latitude.Degrees, deviceAzimuthPoint.Longitude.Degrees,
                    extDeviceLocation.Altitude);

            // Both points are projected to viewport pixels, so the result follows the current
            // projection and zoom, where north is up and Y grows downward.
            var devLocationPoint = map.LocationToViewportPoint(extDeviceLocation);
            var devAzimuthPoint = map.LocationToViewportPoint(deviceAzimuthLocation);

            // Screen slope dy/dx; Atan of it alone only covers -90..90 degrees, so the sign of dx
            // below picks the half-plane.
            var value = (devAzimuthPoint.Y - devLocationPoint.Y)/(devAzimuthPoint.X - devLocationPoint.X);

            // Target to the left: subtract 90. For azimuth 270 (west) dy is 0, Atan gives 0, and
            // the result is -90.
            if (devLocationPoint.X > devAzimuthPoint.X)
            {
                return Conversion.RadToDeg(Math.Atan(value)) - 90;
            }
            else if (devLocationPoint.X < devAzimuthPoint.X)
            {
                // Target to the right: add 90. For azimuth 90 (east) dy is 0 and the result is 90,
                // so 0 means pointing straight up.
                return Conversion.RadToDeg(Math.Atan(value)) + 90;
            }
            // Equal X makes dx zero, so the slope is plus or minus infinity and Atan returns plus
            // or minus 90 degrees: north (dy negative) gives -90+90=0 and south gives 180.
            return Conversion.RadToDeg(Math.Atan(value)) + 90;
        }

        #region  Обработка свойств девайса

        /// <summary>
        /// Keeps one device's pushpin in step with a single changed property. Senders that are not
        /// MapDevice, untracked devices and property names not listed below are ignored.
        /// </summary>
        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var dev = sender as MapDevice;
            if (dev != null)
            {
                // Looks the device up by reference, so only the exact object that was added is
                // matched.
                var devInfo = devicesInMapInformations.Where(di => di.Device == dev).FirstOrDefault();
                if (devInfo != null)
                {
                    switch (e.PropertyName)
                    {
                        // MapLocation is updated before the animation and the direction are
                        // recalculated, so a later Azimuth change measures from the new position.
                        case "Position":
                            if (devInfo.Pushpin != null)
                            {
                                var oldMapLocation = devInfo.MapLocation;
                                var newMapLocation = new Location(dev.Position.LatitudeMS.MsToStDecimal(),
                                    dev.Position.LongitudeMS.MsToStDecimal(), dev.Position.HeightM);
                                devInfo.MapLocation = newMapLocation;

                                #region ISSUE #51602: Плавное перемещение иконки устройства
                                // The marker moves from the old stored location to the new one
                                // rather than jumping.
                                devInfo.Pushpin.AnimatePositionChange(oldMapLocation, newMapLocation);
                                #endregion

                                // The screen angle depends on where the device is, so it is
                                // recomputed with the unchanged azimuth.
                                devInfo.Pushpin.Direction = ComputeDevicePushPinDirection(newMapLocation, dev.Azimuth);
                            }
                            // Raised even when the device has no pushpin, because the stored
                            // location changed either way.
                            RaiseDevicePositionChanged(devInfo.Device.DeviceID);
                            break;

                        // The "as" cast leaves the pushpin with a null image if the value is not
                        // an Image.
                        case "PushpinImage":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.PushpinImage = dev.PushpinImage as Image;
                            break;

                        case "VisualId":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.VisualId = dev.VisualId;
                            break;

                        // Direct casts: a value that is not a Brush throws here, inside the
                        // PropertyChanged notification.
                        case "VisualIdForeground":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.VisualIdForeground = (Brush)dev.VisualIdForeground;
                            break;

                        case "VisualIdBackground":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.VisualIdBackground = (Brush)dev.VisualIdBackground;
                            break;

                        // Uses the stored MapLocation, which the Position case keeps current,
                        // rather than reading dev.Position again.
                        case "Azimuth":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.Direction = ComputeDevicePushPinDirection(devInfo.MapLocation, dev.Azimuth);
                            break;

                        case "PushpinImageSizePx":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.PushpinImageSizePx = dev.PushpinImageSizePx;
                            break;

                        // Same target as the container constructor uses, so the menu stays on the
                        // pushpin's LayoutRoot.
                        case "ContextMenu":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.LayoutRoot.SetValue(ContextMenuService.ContextMenuProperty, dev.ContextMenu);
                            break;

                        case "StateImageSources":
                            if (devInfo.Pushpin != null)
                                devInfo.Pushpin.StateImageSources = dev.StateImageSources as ImageSource[];
                            break;
                    }
                }
            }
        }

        #endregion

        #region Работа с коллекцией DeviceRecords

        /// <summary>
        /// Добавить девайс в коллекцию отображаемых на карте девайсов
        /// </summary>
        /// <param name="extDevice"></param>
        private void AddDevice(MapDevice extDevice)
        {
            // подписка на события от объекта
            extDevice.PropertyChanged += OnDevicePropertyChanged;

            // разместить устройство на карте
            var devLocation = new Location(
                extDevice.Position.LatitudeMS.MsToStDecimal(),
                extDevice.Position.LongitudeMS.MsToStDecimal(),
                extDevice.Position.HeightM);

            // Without an image no pushpin is made, yet the device is still tracked, so it counts
            // in the region and location queries.
            MapDevicePushpin pushpin = null;
            if (extDevice.PushpinImage != null)
            {
                // Direction is computed from the starting location so the pushpin points correctly
                // from its first frame.
                pushpin = new MapDevicePushpin(
                    extDevice.DeviceID.ToString(),
                    extDevice.PushpinImage as Image,
                    extDevice.PushpinImageSizePx,
                    (Brush)extDevice.VisualIdForeground,
                    (Brush)extDevice.VisualIdBackground,
                    extDevice.VisualId,
                    ComputeDevicePushPinDirection(devLocation, extDevice.Azimuth),
                    extDevice.StateImageSources as ImageSource[],
					map);
            }
            // The container is stored before the pushpin is placed, so it exists even when no
            // pushpin does.
            var devInfo = new Device_Location_Pushpin_Container(map, extDevice, devLocation, pushpin, deviceMouseEnter, deviceMouseLeave);
            devicesInMapInformations.Add(devInfo);

            // The offset shifts the pushpin left by half its width and up by half its image
            // height, centering the image on the location; for width 32 and image height 32 it is
            // (-16, -16).
            if (devInfo.Pushpin != null)
            {
                //добавить pushpin в слой девайсов 
                devicesLayer.AddChild(devInfo.Pushpin, devInfo.MapLocation,
                    new Point(devInfo.Pushpin.Width/-2d, devInfo.Pushpin.pushpinImageContent.Height/-2d));
            }
        }

        /// <summary>
        /// Удалить девайс из коллекции отображаемых девайсов
        /// </summary>
        /// <param name="extDevice"></param>
        private void RemoveDevice(MapDevice extDevice)
        {
            // Unsubscribes first, so no property update can reach a container that is being torn
            // down.
            extDevice.PropertyChanged -= OnDevicePropertyChanged;

            // удалить его в этом случае из множества под нужным ключем
            List<Device_Location_Pushpin_Container> devInfoToRemove;
            // The matches are copied with ToList because the loop removes from the list it
            // filtered, and every container holding this object is removed.
            devInfoToRemove = devicesInMapInformations.Where(di => di.Device == extDevice).ToList();

            foreach (var devInfo in devInfoToRemove)
            {
                devicesInMapInformations.Remove(devInfo);

                if (devInfo.Pushpin != null)
                {
                    // Devices without a pushpin have nothing in the layer to remove.
                    devicesLayer.Children.Remove(devInfo.Pushpin);
                }

                // Disposing the container also disposes its pushpin.
                devInfo.Dispose();
            }
        }

        /// <summary>
        /// Заменить девайс в коллекции отображаемых на карте девайсов
        /// </summary>
        /// <param name="extItemIndex">Индекс старого объекта</param>
        /// <param name="extOldDevice">Старый объект</param>
        /// <param name="extNewDevice">Новый объект</param>
        private void ReplaceDevice(int extItemIndex, MapDevice extOldDevice, MapDevice extNewDevice)
        {
            // The old device stops feeding updates before its slot is reused.
            extOldDevice.PropertyChanged -= OnDevicePropertyChanged;
            // The container's actual position wins over the collection's index, since the two
            // lists can differ in order.
            var oldIndex = devicesInMapInformations.FindIndex(di => di.Device == extOldDevice);
            if (oldIndex >= 0)
                extItemIndex = oldIndex;

            #region Обработка изменения төкущей позиции устройства на карте

            // The slot is that of the old device's container; the given index is used only
            // when the old device is not tracked.
            if (extItemIndex < devicesInMapInformations.Count)
            {
                // подписка на события от объекта
                extNewDevice.PropertyChanged += OnDevicePropertyChanged;

                // разместить устройство на карте
                var devLocation = new Location(
                    extNewDevice.Position.LatitudeMS.MsToStDecimal(),
                    extNewDevice.Position.LongitudeMS.MsToStDecimal(),
                    extNewDevice.Position.HeightM);
                
                // Built the same way as in AddDevice, so a replacement without an image is tracked
                // without a marker.
                MapDevicePushpin pushpin = null;
                if (extNewDevice.PushpinImage != null)
                {
                    pushpin = new MapDevicePushpin(
                        extNewDevice.DeviceID.ToString(),
                        extNewDevice.PushpinImage as Image,
                        extNewDevice.PushpinImageSizePx,
                        (Brush)extNewDevice.VisualIdForeground,
                        (Brush)extNewDevice.VisualIdBackground,
                        extNewDevice.VisualId,
                        ComputeDevicePushPinDirection(devLocation, extNewDevice.Azimuth),
                        extNewDevice.StateImageSources as ImageSource[],
						map);
                }
                // Created before the old entry is touched, so the new device's data is fully read
                // before the old entry is removed.
                var devInfo = new Device_Location_Pushpin_Container(map, extNewDevice, devLocation, pushpin, deviceMouseEnter, deviceMouseLeave);

                // перед тем как заменить и/или создать pushpin - старый удалить
                devicesLayer.Children.Remove(devicesInMapInformations[extItemIndex].Pushpin);

                if (devInfo.Pushpin != null)
                {
                    // добавить новый pushpin в слой девайсов
                    devicesLayer.AddChild(devInfo.Pushpin, devInfo.MapLocation,
                        new Point(devInfo.Pushpin.Width/-2d, devInfo.Pushpin.pushpinImageContent.Height/-2d));
                }
                
                // The old container is disposed, then its slot is overwritten, so list order and
                // count stay unchanged.
                devicesInMapInformations[extItemIndex].Dispose();
                // заменить старый объект информации об устройстве - на новый
                devicesInMapInformations[extItemIndex] = devInfo;
            }
            else
            {
                // Reached when the old device is not tracked and the given index lies past the end
                // of the list.
                throw new ArgumentOutOfRangeException("ReplaceDevice index out of range");
            }

            #endregion
        }

        /// <summary>
        /// Очистить коллекцию отображаемых на карте девайсов
        /// </summary>
        private void ClearDevices()
        {
            // Always takes the first entry, because RemoveDevice shrinks the list on each pass,
            // which ends the loop.
            while (devicesInMapInformations.Count > 0)
            {
                RemoveDevice(devicesInMapInformations[0].Device);
            }
        }

        /// <summary>
        /// Translates collection notifications into container changes, then always reports that the
        /// list changed.
        /// </summary>
        private void OnDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Items are added in notification order, so their pushpins are layered in that
                    // order.
                    if (e.NewItems != null)
                        for (var i = 0; i < e.NewItems.Count; i++)
                            AddDevice((MapDevice)e.NewItems[i]);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                        for (var i = 0; i < e.OldItems.Count; i++)
                            RemoveDevice((MapDevice)e.OldItems[i]);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null && e.NewItems != null)
                    {
                        // Only single-item replacements are accepted; any other count throws
                        // before anything is changed.
                        if (e.OldItems.Count != e.NewItems.Count || e.OldItems.Count > 1)
                            throw new ArgumentOutOfRangeException("Invalid items count for replace in collection");
                        for (var i = 0; i < e.OldItems.Count; i++)
                            ReplaceDevice(e.NewStartingIndex, (MapDevice)e.OldItems[i], (MapDevice)e.NewItems[i]);
                    }
                    else
                        throw new ArgumentNullException("e.OldItems or e.NewItems is null");
                    break;

                // A reset carries no items, so the sender itself is enumerated as the collection's
                // current contents.
                case NotifyCollectionChangedAction.Reset:

                    // Snapshot of the new contents, all cast to MapDevice; any other element type
                    // throws.
                    var newDevices = new List<MapDevice>((sender as System.Collections.IEnumerable).Cast<MapDevice>());
                    var toDel = new List<MapDevice>(devicesInMapInformations.Count);
                    foreach (var devInfo in devicesInMapInformations)
                    {
                        // Devices are matched by object, so a device that is still present keeps
                        // its existing marker and subscription.
                        if (newDevices.Where(x => x == devInfo.Device).FirstOrDefault() == null)
                        {
                            // Collected first rather than removed here, because RemoveDevice
                            // changes the list being looped over.
                            toDel.Add(devInfo.Device);
                        }
                    }
                    foreach (var dev in toDel)
                    {
                        RemoveDevice(dev);
                    }

                    var toAdd = new List<MapDevice>(devicesInMapInformations.Count);
                    foreach (var dev in newDevices)
                    {
                        // Additions are matched by DeviceID, unlike removals above, which are
                        // matched by reference.
                        if (devicesInMapInformations.Where(x => x.Device.DeviceID == dev.DeviceID).Select(x => x.Device).FirstOrDefault() == null)
                        {
                            toAdd.Add(dev);
                        }
                    }
                    foreach (var dev in toAdd)
                    {
                        AddDevice(dev);
                    }
                    break;
            }

            // Raised after every action, including ones the switch does not handle.
            RaiseDevicesListChanged();
        }

        #endregion

        #region  Поддержка событий для взаимодействия с внешним миром

        /// <summary>
        /// The callback is optional; a null one is skipped.
        /// </summary>
        private void RaiseDevicePositionChanged(Guid extDevId)
        {
            if (devicePositionChanged != null)
            {
                devicePositionChanged(extDevId);
            }
        }

        private void RaiseDevicesListChanged()
        {
            if (devicesListChanged != null)
            {
                devicesListChanged();
            }
        }

        #endregion

        #region  Интерфейс

        /// <summary>
        /// Конструктор
        /// </summary>
        public MapDevicesData(OpenStreetMap extMap, MapLayer extDevicesLayer, Action<Device_Location_Pushpin_Container, Point> extDeviceMouseEnter, Action extDeviceMouseLeave,
                              Action<Guid> extDevicePositionChanged, Action extDevicesListChanged)
        {
            // Инициализация необходимых данных
            map = extMap;
            devicesLayer = extDevicesLayer;
            // Starts empty; it is filled only through DevicesPropertyChanged and collection
            // events.
            devicesInMapInformations = new List<Device_Location_Pushpin_Container>();
            deviceMouseEnter = extDeviceMouseEnter;
            deviceMouseLeave = extDeviceMouseLeave;
            devicePositionChanged = extDevicePositionChanged;
            devicesListChanged = extDevicesListChanged;
            // Created once and reused by every highlight call.
            highlightCircle = new HighlightDeviceCircle();
        }

        /// <summary>
        /// Обработка обновления списка устройств
        /// </summary>
        /// <param name="extOldDevices">Старый список устройств</param>
        /// <param name="extDevices">Новый список устройств</param>
        public void DevicesPropertyChanged(INotifyCollectionChanged extOldDevices, INotifyCollectionChanged extDevices)
        {
            // Removing everything first unsubscribes and disposes the old containers, so none of
            // the old collection's devices stays on the layer.
            ClearDevices();

            // Отписаться от старой коллекции устройств
            if (extOldDevices != null)
                extOldDevices.CollectionChanged -= OnDevices_CollectionChanged;

            // A null collection leaves the layer empty. The devices list callback is not raised
            // here, only from collection events.
            if (extDevices != null)
            {
                // Подписаться на событие изменения состава коллекции устройств
                extDevices.CollectionChanged += OnDevices_CollectionChanged;

                // Добавить все устройства из множества для размещения на карте
                foreach (MapDevice dev in extDevices as System.Collections.IEnumerable)
                    AddDevice(dev);
            }
        }                

        /// <summary>
        /// Определить местоположение устройства
        /// </summary>
        /// <param name="extDeviceId">Идентификатор устройства</param>
        /// <param name="extDeviceLocation">Местоположение устройства</param>
        /// <returns>Успешность поиска</returns>
        public bool GetDeviceLocation(Guid extDeviceId, out Location extDeviceLocation)
        {
            // locate device
            var devInfo = devicesInMapInformations.Where(di => di.Device.DeviceID == extDeviceId).FirstOrDefault();
            // The first container with a matching DeviceID wins; a missing entry or a null
            // location returns false with a null out value.
            if (devInfo != null && devInfo.MapLocation != null)
            {
                extDeviceLocation = devInfo.MapLocation;
                return true;
            }
            extDeviceLocation = null;
            return false;
        }

        /// <summary>
        /// Переместить устройство ПЕРЕД другими 
        /// </summary>
        /// <param name="extDevice">Устройство</param>
        public void MoveDeviceToTopInZAxisAndHighlight(MapDevice extDevice)
        {
            // A null device, an unknown ID or a device without a pushpin does nothing.
            if (extDevice != null)
            {
                var devInfo = devicesInMapInformations.Where(di => di.Device.DeviceID == extDevice.DeviceID).FirstOrDefault();
                // Съезжающее со слоя устройство подсвечивается лучом
                if (devInfo != null && devInfo.Pushpin != null)
                {
                    // Removing and re-adding puts the pushpin last in Children, so it is drawn
                    // above every other marker.
                    devicesLayer.Children.Remove(devInfo.Pushpin);
                    // The circle is taken off its previous device first, so only the current
                    // device is highlighted.
                    devicesLayer.Children.Remove(highlightCircle);
                    // The circle is centered horizontally, and vertically its center moves down by
                    // half the scaled image height. Example: circle height 40, image height 32,
                    // scale 0.5 gives -20 + 8 = -12.
                    devicesLayer.AddChild(highlightCircle, devInfo.MapLocation,
                                          new Point(highlightCircle.Width / -2d,
                                                    highlightCircle.Height / -2d +
                                                    (devInfo.Pushpin.pushpinImageContent.Height / 2 * devInfo.Pushpin.ActualImageScale)));
                    // The animation starts before the pushpin is added back.
                    highlightCircle.StartHihglightAnimation();
                    // Added after the circle, so the pushpin is drawn above its highlight and uses
                    // the same offset as when first placed.
                    devicesLayer.AddChild(devInfo.Pushpin, devInfo.MapLocation,
                            new Point(devInfo.Pushpin.Width / -2d, devInfo.Pushpin.pushpinImageContent.Height / -2d));
                }
            }

        }

        /// <summary>
        /// Получить регион так, что бы были показаны все устройства.
        /// </summary>
        /// <returns>Регион карты, который покрывает всё устройства</returns>
        public LocationRect GetAllDevicesViewRegion()
        {
            // Returns null when nothing is tracked. Devices without pushpins count too, since
            // every container has a MapLocation.
            if (devicesInMapInformations.Count > 0)
            {
                double minLat = devicesInMapInformations.Min(l => l.MapLocation.Latitude);
                double maxLat = devicesInMapInformations.Max(l => l.MapLocation.Latitude);
                double minLong = devicesInMapInformations.Min(l => l.MapLocation.Longitude);
                double maxLong = devicesInMapInformations.Max(l => l.MapLocation.Longitude);

                // делаем окаймление вокруг так, что бы крайние точки не были прижаты к краю карты
                double dLat = maxLat - minLat;
                double dLong = maxLong - minLong;

                // The margin on each side is a twentieth of the span: latitudes 50..52 give 0.1
                // and a region of 49.9..52.1.
                if (dLat > 0)
                {
                    dLat /= 20;
                }
                else
                {
                    // With a zero span (one device, or equal latitudes) the margin is fixed at
                    // 6/60 = 0.1 degree.
                    dLat = 6d / 60;
                }

                if (dLong > 0)
                {
                    dLong /= 20;
                }
                else
                {
                    dLong = 6d / 60;
                }

                // Clamped to valid latitude and longitude ranges, so the padding never leaves the
                // globe's limits.
                minLat = Math.Max(minLat - dLat, -90d);
                maxLat = Math.Min(maxLat + dLat, 90d);
                minLong = Math.Max(minLong - dLong, -180d);
                maxLong = Math.Min(maxLong + dLong, 180d);

                // Built from the north-west corner and the south-east corner.
                return new LocationRect(new Location(maxLat, minLong), new Location(minLat, maxLong));
            }
            return null;
        }

        /// <summary>
        /// Проверить видимость всех устройств в заданном регионе
        /// </summary>
        /// <param name="extLocationRect">Регион, в котором нужно проверить видимость всех устройств</param>
        /// <returns>Все устройства видны / не все устройства видны (выходят за регион)</returns>
        public bool AllDevicesInViewVisible(LocationRect extLocationRect)
        {
            // With nothing tracked the answer is true.
            if (devicesInMapInformations.Count > 0)
            {
                double minLat = devicesInMapInformations.Min(l => l.MapLocation.Latitude);
                double maxLat = devicesInMapInformations.Max(l => l.MapLocation.Latitude);
                double minLong = devicesInMapInformations.Min(l => l.MapLocation.Longitude);
                double maxLong = devicesInMapInformations.Max(l => l.MapLocation.Longitude);

                // The bounding box of all stored locations is compared edge by edge with the
                // region; one edge outside is enough to return false.
                if (minLat < extLocationRect.South)
                    return false;
                else if (maxLat > extLocationRect.North)
                    return false;
                else if (minLong < extLocationRect.West)
                    return false;
                else if (maxLong > extLocationRect.East)
                    return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Pairs one device with its current map location and optional pushpin, and forwards the
        /// pushpin's mouse events to the owner's callbacks.
        /// </summary>
        internal class Device_Location_Pushpin_Container : IDisposable
        {
            private readonly OpenStreetMap map;
            private readonly Action<Device_Location_Pushpin_Container, Point> deviceMouseEnter;
            private readonly Action deviceMouseLeave;
            /// <summary>
            /// Makes the disposal logic run at most once, whichever path reaches it first.
            /// </summary>
            private bool alreadyDisposed;

            public Device_Location_Pushpin_Container(OpenStreetMap extMap, MapDevice extDevice, Location extMapLocation, MapDevicePushpin extPushpin,
                Action<Device_Location_Pushpin_Container, Point> extDeviceMouseEnter, Action extDeviceMouseLeave)
            {
                map = extMap;
                Device = extDevice;
                MapLocation = extMapLocation;
                Pushpin = extPushpin;
                // The context menu is attached only when there is a pushpin to carry it.
                if (Pushpin != null)
                    Pushpin.LayoutRoot.SetValue(ContextMenuService.ContextMenuProperty, extDevice.ContextMenu);
                deviceMouseEnter = extDeviceMouseEnter;
                deviceMouseLeave = extDeviceMouseLeave;
                if (Pushpin != null)
                {
                    // Mouse handlers are hooked only on an existing pushpin, so a device without
                    // one never triggers the callbacks.
                    Pushpin.MouseEnter += MouseEnter;
                    Pushpin.MouseLeave += MouseLeave;
                }
            }

            /// <summary>
            /// The position is taken relative to the map, not to the pushpin.
            /// </summary>
            private void MouseEnter(object sender, MouseEventArgs e)
            {
                if (sender != null && deviceMouseEnter != null)
                {
                    deviceMouseEnter(this, e.GetPosition(map));
                }
            }

            private void MouseLeave(object sender, MouseEventArgs e)
            {
                if (deviceMouseLeave != null)
                {
                    deviceMouseLeave();
                }
            }

            public MapDevice Device { get; private set; }

            /// <summary>
            /// Settable because the owner's Position handler updates it.
            /// </summary>
            public Location MapLocation { get; set; }

            public MapDevicePushpin Pushpin { get; private set; }          

            /// <summary>
            /// The finalizer passes false, so the pushpin is not disposed from it.
            /// </summary>
            ~Device_Location_Pushpin_Container()
            {
                Dispose(false);
            }

            private void Dispose(bool extDisposing)
            {
                // Off the UI thread the call is queued on the dispatcher, because the pushpin is a
                // UI element.
                if (!Deployment.Current.Dispatcher.CheckAccess())
                {
                    Deployment.Current.Dispatcher.BeginInvoke(new Action<bool>(Dispose), extDisposing);
                }
                else
                {
                    if (!alreadyDisposed)
                    {
                        alreadyDisposed = true;
                        // Only an explicit Dispose releases the pushpin, and any exception from
                        // that is swallowed.
                        if (extDisposing)
                        {
                            if (Pushpin != null)
                                try
                                {
                                    Pushpin.Dispose();
                                }
                                catch
                                {
                                   // Вызов может быть выполнен из финализатора, поэтом при возникновении ошибки при удалении устройства
                                   // Не надо ничего делать, чтобы избежать падения программы
                                }
                        }
                    }
                }
            }
            public void Dispose()
            {
                Dispose(true);
                // After an explicit Dispose the finalizer is not needed, so it is suppressed.
                GC.SuppressFinalize(this);
            }
        }
    }
}
