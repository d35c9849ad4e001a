/*
 * Holds a map circle's identity, centre, radius and description. Each setter compares the new
 * value with the stored one and calls CallPropertyChanged with the property's name only when they
 * differ, so assigning the current value announces nothing.
 */
namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// A circle shown on the map (e.g. a custom place name with its radius): centre, radius in
    /// metres and a description. Each change is announced through PropertyChanged, so the map
    /// redraws the circle.
    /// </summary>
    public class MapCircle : NotifyPropertyChangedBase
    {
        #region Fields

        private Guid _id;
        private MapImmutableLocation _center;
        private int _radiusM;
        private string _circleDescription;

        #endregion

        #region Constructors

        public MapCircle(IUIDispatcher extUIDispatcher, Guid extID)
            : base(extUIDispatcher)
        {
            _id = extID;
            // The centre starts at latitude 0, longitude 0 and height 0, so Center is not null
            // after construction.
            _center = new MapImmutableLocation(0, 0, 0);
        }

        #endregion

        #region Properties

        public virtual Guid ID
        {
            get { return _id; }
            set
            {
                if (value != _id)
                {
                    _id = value;
                    CallPropertyChanged("ID");
                }
            }
        }

        public virtual MapImmutableLocation Center
        {
            get { return _center; }
            set
            {
                // MapImmutableLocation does not override equality here, so this compares
                // references. A new location with the same coordinates as the old one still counts
                // as a change and raises Center.
                if (value != _center)
                {
                    _center = value;
                    CallPropertyChanged("Center");
                }
            }
        }

        public virtual int RadiusM
        {
            get { return _radiusM; }
            set
            {
                // The radius starts at 0 until it is set; any int, including a negative one, is
                // stored as given.
                if (value != _radiusM)
                {
                    _radiusM = value;
                    CallPropertyChanged("RadiusM");
                }
            }
        }

        public virtual string CircleDescription
        {
            get { return _circleDescription; }
            set
            {
                // String comparison is by content, so an equal copy raises nothing, while a change
                // from null to an empty string does.
                if (value != _circleDescription)
                {
                    _circleDescription = value;
                    CallPropertyChanged("CircleDescription");
                }
            }
        }

        #endregion
    }
}
