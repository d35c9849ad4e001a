/*
 * Holds a device ID, a country code, a byte process state, begin and end times and a length in
 * kilometres under one Guid ID. No constructor is defined, so each field starts at its type
 * default until a setter runs. Each getter locks the shared syncObj, so a read never overlaps a
 * locked write to the same instance.
 */
using System;
using System.Xml.Serialization;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class RidesBookRideThroughState_ExternalSystem
	{
		#region Fields

        private Guid _id;
        private Guid _deviceID;
        private string _countryCode;
        private Byte _processState;
        private DateTime _beginTime;
        private DateTime _endTime;
        private Double _kmLength;

		#endregion Fields

		#region Properties

        /// <summary>
        /// One lock per instance is shared by all properties, but each lock covers only one field
        /// access, so reading BeginTime and then EndTime can return values from two different
        /// writes.
        /// </summary>
        private object syncObj = new object();
        public virtual Guid ID
        {
            get 
			{
				lock (syncObj) 
				{
                    return _id;
                }
			}
            set { _id = value; }
        }
        public virtual Guid DeviceID
        {
            get 
			{
				lock (syncObj) 
				{
                    return _deviceID;
                }
			}
            set 
			{
				lock (syncObj) 
				{
                    _deviceID = value;
                }
			}
        }
        public virtual string CountryCode
        {
            get 
			{
				lock (syncObj) 
				{
					// A null field (the initial state) is replaced here by an empty string and
					// stored, so the first read also writes the field and CountryCode never
					// returns null.
					if (_countryCode == null)
						_countryCode = string.Empty;
                    return _countryCode;
                }
			}
            set 
			{
				lock (syncObj) 
				{
					// Null assignments are stored as an empty string, so the getter's null check
					// only matters before the first set.
					if (value != null)
						_countryCode = value;
					else
						_countryCode = string.Empty;
                }
			}
        }
        public virtual byte ProcessState
        {
            get 
			{
				lock (syncObj) 
				{
                    return _processState;
                }
			}
            set 
			{
				lock (syncObj) 
				{
                    _processState = value;
                }
			}
        }
        public virtual DateTime BeginTime
        {
            get 
			{
				lock (syncObj) 
				{
                    return _beginTime;
                }
			}
            set 
			{
				lock (syncObj) 
				{
                    _beginTime = value;
                }
			}
        }
        public virtual DateTime EndTime
        {
            get 
			{
				lock (syncObj) 
				{
                    return _endTime;
                }
			}
            set 
			{
				lock (syncObj) 
				{
                    _endTime = value;
                }
			}
        }
        public virtual double KmLength
        {
            get 
			{
				lock (syncObj) 
				{
                    return _kmLength;
                }
			}
            set 
			{
				lock (syncObj) 
				{
                    _kmLength = value;
                }
			}
        }

		#endregion Properties
	}
}
