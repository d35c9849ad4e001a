/*
 * Declares conversions between guarded route data, its info items and name-and-points tuples, plus
 * creation of the band polygon around a route.
 */
using System;
using System.Collections.Generic;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IGuardedRouteDataFactory
    {
        GuardedRouteDataInfoItem Create(GuardedRouteData extRouteData);
        GuardedRouteData Create(Tuple<string, Point3D[]> extKmlDataItem, Guid extOwnerUserDbID);

        /// <summary>
        /// CreateRouteGuarBand takes a dispatcher, an ID, the route's definition points and the
        /// integer width extRouteWidthM.
        /// </summary>
        MapGeneralPolygon CreateRouteGuarBand(IUIDispatcher extDispatcher, Guid extDBID,
                                              IList<GuardedRoutePoint> extRouteDefinitionPoints, int extRouteWidthM);
    }
}
