using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// When device is remonted, this object holds info about that remontage process.
    /// </summary>
	public class RemontageInfo : VersionedBusinessObjectBase
	{
		#region Private Attributes

        /// <summary>
        /// Time of the remontage in UTC; the value is stored as given.
        /// </summary>
        private DateTime _remontageTimeUTC;
        private Guid _originalDeviceID;
        private Guid _newDeviceID;

		#endregion  // Private Attributes

		#region Public Properties

        /// <summary>
        /// Public Property.
        /// <para>Device remontage process time in UTC.</para>
        /// </summary>
        public virtual DateTime RemontageProcessTimeUTC
        {
            // Unlike the other objects, these accessors take no lock.
            get
            {
                return _remontageTimeUTC;
            }
            set
            {
                _remontageTimeUTC = value;
            }
        }

        /// <summary>
        /// Public Property.
        /// Original device <see cref="System.Guid"/> ID.
        /// </summary>
        public virtual Guid OriginalDeviceID
        {
            get
            {
                return _originalDeviceID;
            }
            set
            {
                _originalDeviceID = value;
            }
        }

        /// <summary>
        /// Public Property.
        /// New device <see cref="System.Guid"/> ID.
        /// </summary>
        public virtual Guid NewDeviceID
        {
            get
            {
                return _newDeviceID;
            }
            set
            {
                _newDeviceID = value;
            }
        }

		#endregion  // Public Properties

		#region Constructors

		/// <summary>
		/// Public paramaterless constructor
		/// </summary>
		public RemontageInfo()
		{
		}

        /// <summary>
        /// Public complete constructor
        /// </summary>
        public RemontageInfo(DateTime extRemontageProcessTimeUTC,
            Guid extOriginalDeviceID,
			Guid extNewDeviceID)
            : 
			base()
        {
            // Stores the time and both device IDs; the two IDs are not compared with each other.
            this.RemontageProcessTimeUTC = extRemontageProcessTimeUTC;
			this.OriginalDeviceID = extOriginalDeviceID;
			this.NewDeviceID = extNewDeviceID;
        }

		#endregion Constructors
	}
}
