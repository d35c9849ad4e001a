/*
 * Wraps one GuardedRouteData as a bindable row item, together with whether the current user owns
 * it, the foreground brush for its grid row and a selection flag. Each setter stores the new value
 * and calls the base class's CallPropertyChanged with the property's name only when the value
 * differs, so assigning an unchanged value raises nothing. Once the constructor has set the route
 * data and brush, they cannot change from outside, while ownership and selection stay writable.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public class GuardedRouteDataInfoItem : NotifyPropertyChangedBase
    {
        private GuardedRouteData _routeData;
        private bool _ownedByCurrentUser;
        private object _gridForegroundBrush;
        private bool _isSelected;

        /// <summary>
        /// Both reference arguments are checked before any field is set, so a null route or brush
        /// throws and no item is built. Because assignment goes through the setters, the non-null
        /// route and brush always lead to a change call here. OwnedByCurrentUser leads to one only
        /// when true is passed, since its field starts false.
        /// </summary>
        public GuardedRouteDataInfoItem(
            IUIDispatcher extUIDispatcher,
            GuardedRouteData extRouteData,
            bool extOwnedByCurrentUser,
            object extGridForegroundBrush)
            : base(extUIDispatcher)
        {
            if (extRouteData == null)
            {
                throw new ArgumentNullException(
                    "extRouteData");
            }
            if (extGridForegroundBrush == null)
            {
                throw new ArgumentNullException(
                    "extGridForeground");
            }
            this.RouteData = extRouteData;
            this.OwnedByCurrentUser = extOwnedByCurrentUser;
            this.GridForegroundBrush = extGridForegroundBrush;
        }

        public virtual GuardedRouteData RouteData
        {
            get
            {
                return this._routeData;
            }
            private set
            {
                if (value != this._routeData)
                {
                    this._routeData = value;
                    this.CallPropertyChanged("RouteData");
                }
            }
        }

        public virtual bool OwnedByCurrentUser
        {
            get
            {
                return this._ownedByCurrentUser;
            }
            set
            {
                if (value != this._ownedByCurrentUser)
                {
                    this._ownedByCurrentUser = value;
                    this.CallPropertyChanged("OwnedByCurrentUser");
                }
            }
        }

        public virtual object GridForegroundBrush
        {
            get
            {
                return this._gridForegroundBrush;
            }
            private set
            {
                // For an object-typed field this is a reference comparison, so a different brush
                // instance with equal content still counts as a change.
                if (value != this._gridForegroundBrush)
                {
                    this._gridForegroundBrush = value;
                    this.CallPropertyChanged("GridForegroundBrush");
                }
            }
        }

        public virtual bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if (value != this._isSelected)
                {
                    this._isSelected = value;
                    this.CallPropertyChanged("IsSelected");
                }
            }
        }
    } // class GuardedRouteDataInfoItem
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
