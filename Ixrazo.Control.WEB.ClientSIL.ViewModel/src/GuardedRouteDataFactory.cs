/*
 * Builds guarded-route objects in three ways. It wraps server route data in a view item marked
 * with whether the current user owns it. It turns a named list of 3D points into new route data.
 * It expands route points into a band polygon for the map. Ownership is decided by comparing the
 * current server user's ID with the route's user ID, and the matching brush comes from the
 * injected brush factory. The band polygon comes from the geodetic tools and is then laid out as a
 * closed ring of polygon points at a fixed height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.SysSIL.Portable.Geodesy.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Создатель GuardedRouteDataInfoItem
    /// </summary>
    public class GuardedRouteDataFactory : IGuardedRouteDataFactory
    {
        /// <summary>
        /// Высота полосы по умолчанию
        /// </summary>
        public const int DEFAULT_HEIGHT_M = 500;

        /// <summary>
        /// Passed to every view item this factory creates, so their notifications go through the
        /// same dispatcher.
        /// </summary>
        private readonly IUIDispatcher dispatcher;
        private readonly IClientViewModelServices clientServices;
        /// <summary>
        /// Создатель Brush'ей для элементов GuardedRouteDataInfoItem
        /// </summary>
        private readonly IGuardedRouteDataBrushFactory guardedRouteDataInfoItemBrushFactory;
        /// <summary>
        /// Computes the band geometry around a route line for CreateRouteGuarBand.
        /// </summary>
        private readonly IGeodeticTools geoTools;

        #region IGuardedRouteDataFactory Members

        /// <summary>
        /// Конструктор
        /// </summary>
        public GuardedRouteDataFactory(IUIDispatcher extDispatcher, IClientViewModelServices extClientServices, IGuardedRouteDataBrushFactory extGuardedRouteDataInfoItemBrushFactory, IGeodeticTools extGeoTools)
        {
            // All four dependencies are required; each missing one throws with its parameter name.
            if (extDispatcher == null)
                throw new ArgumentNullException("extDispatcher");
            if (extClientServices == null)
                throw new ArgumentNullException("extClientServices");
            if (extGuardedRouteDataInfoItemBrushFactory == null)
                throw new ArgumentNullException("extGuardedRouteDataInfoItemBrushFactory");
            if (extGeoTools == null)
                throw new ArgumentNullException("extGeoTools");


            this.dispatcher = extDispatcher;
            this.clientServices = extClientServices;
            this.guardedRouteDataInfoItemBrushFactory = extGuardedRouteDataInfoItemBrushFactory;
            this.geoTools = extGeoTools;
        }

        /// <summary>
        /// Создать экземпляр
        /// </summary>
        /// <param name="extRouteData">Данные маршрута</param>
        public GuardedRouteDataInfoItem Create(GuardedRouteData extRouteData)
        {
            if (extRouteData == null)
                throw new ArgumentNullException("extRouteData");

            // With no logged-in user, every route counts as another user's and gets the light-gray
            // brush.
            bool ownedByCurrentUser = false;
            WebUser aCurrentUser = clientServices.Server.CurrentUser;
            if (aCurrentUser != null)
                ownedByCurrentUser = aCurrentUser.ID == extRouteData.UserID;

            // The ownership flag and the brush chosen from it are both handed to the item, so they
            // always agree.
            return new GuardedRouteDataInfoItem(dispatcher, extRouteData, ownedByCurrentUser, guardedRouteDataInfoItemBrushFactory.Create_GuardedRouteDataInfoItem_GridForegroundBrush(ownedByCurrentUser));
        }

        /// <summary>
        /// Создать экземпляр
        /// </summary>
        /// <param name="extKmlDataItem">Item1 - Name, Item2 - кординаты маршрута</param>
        /// <param name="extOwnerUserDbID">System.Guid.Empty, если нужно проапдейтить данные. В этом случае ref в БД создавать не нужно.</param>
        public GuardedRouteData Create(Tuple<string, Point3D[]> extKmlDataItem, Guid extOwnerUserDbID)
        {
            if (extKmlDataItem == null)
                throw new ArgumentNullException("extKmlDataItem");

            GuardedRouteData aGuardedRouteData = new GuardedRouteData();
            aGuardedRouteData.UserID = extOwnerUserDbID;
            aGuardedRouteData.Description = extKmlDataItem.Item1;

            // The points are copied in order with X, Y and Z unchanged; a null point array throws
            // here when the loop starts.
            foreach(Point3D routePoint in extKmlDataItem.Item2)
            {
                aGuardedRouteData.RouteDefinitionPoints.Add(new GuardedRoutePoint(routePoint.X, routePoint.Y, routePoint.Z));
            }

            return aGuardedRouteData;
        }

        /// <summary>
        /// Создает полигон для охраны маршрута
        /// </summary>
        /// <param name="extDispatcher"></param>
        /// <param name="extDBID"></param>
        /// <param name="extRouteDefinitionPoints">точки маршрута</param>
        /// <param name="extRouteWidthM">ширина маршрута (в метрах)</param>
        /// <returns></returns>
        public MapGeneralPolygon CreateRouteGuarBand(IUIDispatcher extDispatcher, Guid extDBID, IList<GuardedRoutePoint> extRouteDefinitionPoints, int extRouteWidthM)
        {
            // A missing dispatcher or point list throws ArgumentNullException with no parameter
            // name; a single point or none returns null instead, because a band needs at least one
            // segment.
            if (extDispatcher != null && extRouteDefinitionPoints != null)
            {
                if (extRouteDefinitionPoints.Count > 1)
                {
                    // Only X and Y are carried into the 2D points; the Z of each route point is
                    // dropped here.
                    List<Point> points = new List<Point>(extRouteDefinitionPoints.Count);
                    for (int i = 0; i < extRouteDefinitionPoints.Count; i++)
                    {
                        var p = new Point(extRouteDefinitionPoints[i].X, extRouteDefinitionPoints[i].Y);
                        points.Add(p);
                    }

                    // The band is computed with Guid.Empty as its ID; the caller's extDBID is
                    // applied only to the polygon built below.
                    var data = geoTools.CreateRouteCheckGuardBand(Guid.Empty, points.ToArray(), extRouteWidthM);

                    // The capacity is only a starting size; the list grows to the full count of
                    // points added by the two passes.
                    List<GeneralPolygonPoint> tabletPolygonPoints = new List<GeneralPolygonPoint>(data.Length / 2);
                    // прямой проход
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Y is passed before X, and each coordinate is rounded to a whole number
                        // with Math.Round, which sends halves to the even neighbour: 12.5 becomes
                        // 12 and 13.5 becomes 14.
                        tabletPolygonPoints.Add(new GeneralPolygonPoint(extDispatcher, Guid.NewGuid(), (int)Math.Round(data[i].Point1.Y, 0), (int)Math.Round(data[i].Point1.X, 0), DEFAULT_HEIGHT_M)); // в *градусную меру* конвертируются позже

                        // последний элемент массива
                        if (i == data.Length - 1)
                        {
                            // The forward pass takes Point1 of every entry, then Point2 of the
                            // last one, which gives data.Length + 1 points.
                            tabletPolygonPoints.Add(new GeneralPolygonPoint(extDispatcher, Guid.NewGuid(), (int)Math.Round(data[i].Point2.Y, 0), (int)Math.Round(data[i].Point2.X, 0), DEFAULT_HEIGHT_M)); // в *градусную меру* конвертируются позже
                        }
                    }
                    // обратный проход
                    for (int i = data.Length - 1; i >= 0; i--)
                    {
                        // The backward pass walks the entries in reverse and takes Point3, so the
                        // ring comes back along the other edge instead of crossing itself.
                        tabletPolygonPoints.Add(new GeneralPolygonPoint(extDispatcher, Guid.NewGuid(), (int)Math.Round(data[i].Point3.Y, 0), (int)Math.Round(data[i].Point3.X, 0), DEFAULT_HEIGHT_M)); // в *градусную меру* конвертируются позже

                        // последний элемент массива
                        if (i == 0)
                        {
                            // Point4 of the first entry ends the ring. With 2 band entries, the
                            // forward pass gives 3 points and the backward pass 3 more, so the
                            // polygon has 6 in all.
                            tabletPolygonPoints.Add(new GeneralPolygonPoint(extDispatcher, Guid.NewGuid(), (int)Math.Round(data[i].Point4.Y, 0), (int)Math.Round(data[i].Point4.X, 0), DEFAULT_HEIGHT_M)); // в *градусную меру* конвертируются позже
                        }
                    }

                    // If the geodetic tools return no entries, both loops are skipped and the
                    // polygon gets an empty point array.
                    return new MapGeneralPolygon(extDispatcher, extDBID) { PolygonPoints = tabletPolygonPoints.ToArray() };
                }
                else
                    return null;
            }
            else
                throw new ArgumentNullException();
        }

        #endregion
    }
}
