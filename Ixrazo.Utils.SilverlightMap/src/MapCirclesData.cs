using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Geodesy;
using Microsoft.Maps.MapControl;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Media;

namespace Ixrazo.Utils.SilverlightMap
{
	/// <summary>
	/// Класс анализа коллекций окружностей MapCircle от SCADA
	/// и обновления слоя окружностей MapLayer карты.
	/// </summary>

	internal class MapCirclesData
	{
		private OpenStreetMap map;
		private MapLayer circlesLayer;

		private List<MapOneCircleData> circlesInMap;

		///////////////////////////////////////////////////////

		void AddCircle(MapCircle extCircle)
		{
			MapOneCircleData c = new MapOneCircleData(map, circlesLayer, extCircle);

			circlesInMap.Add(c);
		}

		///////////////////////////////////////////////////////

		void CleaCircles()
		{
			// Цикл по всем элементам Circle
			// и убираем их из аггрегатов.
			while (circlesInMap.Count > 0)
			{
				// Index 0 is read on each pass because RemoveFromMap must run before the element
				// leaves the list.
				MapOneCircleData c = circlesInMap[0];

				c.RemoveFromMap();
				circlesInMap.Remove(c);
			}
		}

		///////////////////////////////////////////////////////

		void RemoveCircle(MapCircle extCircle)
		{
			// Выбираем окружности, требующие удаления,
			// и удаляем их из аггрегатов.

			MapOneCircleData[] circlesToRemove =
				circlesInMap.Where(c => c.CircleData == extCircle)
				.ToArray();

			foreach (MapOneCircleData c in circlesToRemove)
			{
				c.RemoveFromMap();
				circlesInMap.Remove(c);
			}
		}

		///////////////////////////////////////////////////////

		/// <summary>
		/// Обработка изменений коллекции окружностей MapCircle.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		void OnCircles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					if (e.NewItems != null)
					{
						for (int i = 0; i < e.NewItems.Count; ++i)
						{
							AddCircle((MapCircle)e.NewItems[i]);
						}
					}
					break;

				case NotifyCollectionChangedAction.Remove:
					if (e.OldItems != null)
					{
						for (int i = 0; i < e.OldItems.Count; ++i)
						{
							RemoveCircle((MapCircle)e.OldItems[i]);
						}
					}
					break;

				case NotifyCollectionChangedAction.Replace:
					if (e.OldItems != null)
					{
						for (int i = 0; i < e.OldItems.Count; ++i)
						{
							RemoveCircle((MapCircle)e.OldItems[i]);
						}
					}
					if (e.NewItems != null)
					{
						for (int i = 0; i < e.NewItems.Count; ++i)
						{
							AddCircle((MapCircle)e.NewItems[i]);
						}
					}
					break;

				case NotifyCollectionChangedAction.Reset:
					// Reset carries no old items, so every drawn circle is removed and nothing is
					// redrawn from the collection.
					CleaCircles();
					break;

				// A move changes no circle, so the map is left as it is.
				case NotifyCollectionChangedAction.Move:
					break;

				default:
					// Any other action is rejected.
					throw new ArgumentOutOfRangeException("Unsupported collection operation");
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="extMap"></param>
		/// <param name="extCirclesLayer"></param>

		public MapCirclesData(OpenStreetMap extMap, MapLayer extCirclesLayer)
		{
			map = extMap;
			circlesLayer = extCirclesLayer;

			circlesInMap = new List<MapOneCircleData>();
		}

		/////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// При смене коллекции окружностей:
		///		(1) необходимо отключить делегат-обработчик у старой коллекции и
		///			подключить делегат-обработчик к новой
		///		(2) нарисовать все MapCircle в новом аггрегате, чтобы изображение на карте
		///			было синхронизировано с новым состоянием.
		/// </summary>
		/// <param name="extOldCircles"></param>
		/// <param name="extNewCircles"></param>

		public void CirclesPropertyChanged(ObservableCollection<MapCircle> extOldCircles,
											ObservableCollection<MapCircle> extNewCircles)
		{
			// Clearing first detaches handlers and polygons of the old set even when extNewCircles
			// is null.
			CleaCircles();

			// (1) отмена делегата-обработчика для старых данных
			if (extOldCircles != null)
			{
				extOldCircles.CollectionChanged -= OnCircles_CollectionChanged;
			}
			// (1) регистрация делегата-обработчика для новых данных
			if (extNewCircles != null)
			{
				// The handler is attached before the initial drawing loop, and each change event
				// draws or removes only the circles it lists.
				extNewCircles.CollectionChanged += OnCircles_CollectionChanged;

				// (2) отрисовка окружностей

				foreach (MapCircle c in extNewCircles)
				{
					AddCircle(c);
				}
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Отрисовывать одну окружность как выделенную
		/// может только одна.
		/// То есть, если выделяется окружность, а старая уже была, надо очистить отрисовку
		/// у старой - и нарисовать у новой.
		/// </summary>
		/// <param name="extOldSelectedCircle"></param>
		/// <param name="extNewSelectedCircle"></param>

		public void SelectedCirclePropertyChanged(MapCircle extOldSelectedCircle, MapCircle extNewSelectedCircle)
		{
			// Атрибуты обычного отображения - на старую выделенную:

			foreach (MapOneCircleData c in circlesInMap.Where(c => c.CircleData == extOldSelectedCircle))
			{
				c.SetCircleVisualProperties_NORMAL();
			}

			// Атрибуты выделенного отображения - на новую выделенную:

			foreach (MapOneCircleData c in circlesInMap.Where(c => c.CircleData == extNewSelectedCircle))
			{
				c.SetCircleVisualProperties_SELECTED();
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Проверяет, не принадлежит ли указанная точка какой-либо окружности.
		/// </summary>
		/// <param name="extLatitudeMs"></param>
		/// <param name="extLongitudeMs"></param>
		/// <returns></returns>

		public MapCircle GetCircleOnPosition(int extLatitudeMs, int extLongitudeMs)
		{
			const double R = 50000d;		// "приблизительно 1 град. по долготе".
			
			// Первая окружность, в которую попадает точка

			foreach (MapOneCircleData c in circlesInMap)
			{
				// Both points are passed with the same fixed R, so the distance is measured at
				// that height and compared in metres with RadiusM.
				double d = GeodeticCalculator.CalculateWGS84DistanceM(c.CircleData.Center.LatitudeMS,
																	c.CircleData.Center.LongitudeMS,
																	R,
																	extLatitudeMs, extLongitudeMs,
																	R);

				// Strict comparison: a point exactly on the edge is outside. The first matching
				// circle in list order wins when circles overlap.
				if (d < c.CircleData.RadiusM)
				{
					return c.CircleData;
				}
			}

			// Null means the point lies in no circle, including when the list is empty.
			return null;
		}

		///////////////////////////////////////////////////////

		class MapOneCircleData
		{
			const double EarthRadiusInKilometers = 6367.0;

			MapLayer circlesLayer;
			MapPolygon circleInMap;

			OpenStreetMap map;
			MapCircle _circleData;

			void OnCircleDataPropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				// Отслеживаем свойства "Center" и "RadiusM", при их изменении необходимо изменить параметры прорисовки на карте.

				switch (e.PropertyName)
				{
					case "Center":
						UpdateCircleInMapLocations();
						break;
					case "RadiusM":
						UpdateCircleInMapLocations();
						break;
				}
			}

			void UpdateCircleInMapLocations()
			{
				var R = EarthRadiusInKilometers;
				var lat1 = Conversion.DegToRad(CircleData.Center.LatitudeMS.MsToStDecimal());
				var lon1 = Conversion.DegToRad(CircleData.Center.LongitudeMS.MsToStDecimal());
				// Angular radius in radians: for example, 6367 m gives 6367/1000/6367 = 0.001 rad.
				var d = CircleData.RadiusM/1000.0/R;

				// The existing collection is reused when present, so the polygon keeps the same
				// Locations object across updates.
				if (circleInMap.Locations == null)
				{
					circleInMap.Locations = new LocationCollection();
				}
				else
				{
					circleInMap.Locations.Clear();
				}

				// Bearing runs from 0 to 360 inclusive in steps of 10, giving 37 points, so the
				// last point repeats the first and closes the outline.
				for (int brng = 0; brng <= 360; brng = brng + 10)
				{
					var brngRad = Conversion.DegToRad(brng);

					// Destination point at distance d and bearing brng from the centre on a sphere
					// of radius R.
					var lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(d) + Math.Cos(lat1) * Math.Sin(d) * Math.Cos(brngRad));
					var lon2 = lon1 + Math.Atan2(Math.Sin(brngRad) * Math.Sin(d) * Math.Cos(lat1), Math.Cos(d) - Math.Sin(lat1) * Math.Sin(lat2));

					circleInMap.Locations.Add(new Location(Conversion.RadToDeg(lat2), Conversion.RadToDeg(lon2)));
				}
			}

			///////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Конструктор.
			/// </summary>
			/// <param name="extMap"></param>
			/// <param name="extCirclesLayer"></param>
			/// <param name="extCircleData"></param>

			public MapOneCircleData(OpenStreetMap extMap, MapLayer extCirclesLayer, MapCircle extCircleData)
			{
				map = extMap;
				circlesLayer = extCirclesLayer;
				CircleData = extCircleData;
				// The subscription lets the outline follow Center and RadiusM changes.
				// RemoveFromMap must undo it, or the removed circle keeps reacting to its data.
				CircleData.PropertyChanged += OnCircleDataPropertyChanged;

				circleInMap = new MapPolygon();

				// Visuals and locations are set before the polygon joins the layer, so it never
				// appears unstyled or empty.
				SetCircleVisualProperties_NORMAL();
				UpdateCircleInMapLocations();

				circlesLayer.Children.Add(circleInMap);
			}

			///////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Хранимая информация об окружности.
			/// </summary>

			public virtual MapCircle CircleData
			{
				get
				{
					return _circleData;
				}

				private set
				{
					_circleData = value;
				}
			}

			///////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Удалить с карты.
			/// </summary>

			public void RemoveFromMap()
			{
				// This unsubscribes the same handler attached in the constructor. It must be
				// called before the wrapper is dropped.
				CircleData.PropertyChanged -= OnCircleDataPropertyChanged;	// отменить делегат-обработчик прорисовки

				circlesLayer.Children.Remove(circleInMap);
			}

			/////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Атрибуты прорисовки обычной окружности.
			/// </summary>

			public void SetCircleVisualProperties_NORMAL()
			{
				// New brushes are created on every call because opacity is set on the brush
				// itself.
				circleInMap.Stroke = new SolidColorBrush(Colors.Blue);
				circleInMap.Stroke.Opacity = 0.6;
				circleInMap.StrokeThickness = 2;

				circleInMap.Fill = new SolidColorBrush(Colors.Blue);
				circleInMap.Fill.Opacity = 0.3;
			}

			/////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Атрибуты прорисовки выделенной окружности.
			/// </summary>

			public void SetCircleVisualProperties_SELECTED()
			{
				circleInMap.Stroke = new SolidColorBrush(Colors.Red);
				circleInMap.Stroke.Opacity = 1;
				circleInMap.StrokeThickness = 2;

				circleInMap.Fill = new SolidColorBrush(Colors.Red);
				circleInMap.Fill.Opacity = 0.3;
			}

		}	// end of class MapOneCircleData
	}
}
